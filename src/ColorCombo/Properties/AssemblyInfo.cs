using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ColorCombo.Tests")]
