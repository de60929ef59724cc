using System.Resources; using System.Reflection; using System.Runtime.InteropServices; [assembly: NeutralResourcesLanguage ("en", UltimateResourceFallbackLocation.MainAssembly)]
