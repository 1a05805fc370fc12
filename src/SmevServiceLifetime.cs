namespace SMEVService{
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Hosting.WindowsServices;

public partial class SmevServiceLifetime :WindowsServiceLifetime {
    /// <summary>
    /// Keeps a reference to the hosted service alongside the Windows service lifetime.
    /// </summary>
    private readonly IHostedService _service;
}
}
