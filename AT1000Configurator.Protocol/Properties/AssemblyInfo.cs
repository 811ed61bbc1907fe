using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("AT1000Configurator.Tests")]
