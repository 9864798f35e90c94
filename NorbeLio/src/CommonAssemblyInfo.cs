// ReSharper disable CheckNamespace

namespace NorbeLio
{
    internal static class CommonAssemblyInfo
    {
        public const string ProductName = "NorbeLio";
        public const string CompanyName = "Renteren";
        public const string InformationalVersion = "1.1.450 (Beta Release build 1.1.450.24830)";
        public const string PublicKeyToken = "6205972ab2f0fc68";
    }
}
