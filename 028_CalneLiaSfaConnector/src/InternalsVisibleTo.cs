// The tests reach the connector's internal services (migrators, repositories) directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CalneLia.SfaConnector.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DynamicProxyGenAssembly2")]
