using System.Reflection;

// The version the plug-in reports to its host (eSettingsPlugin.Version).
[assembly: AssemblyVersion("1.0.0.0")]
