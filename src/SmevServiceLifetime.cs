/*
 * Entry point that builds and runs a default generic host with AppService as its hosted service.
 * Run blocks until the host shuts down.
 */
namespace SMEVService{
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Hosting.WindowsServices;
    using Microsoft.Extensions.Options;

public partial class SmevServiceLifetime :WindowsServiceLifetime {
    private readonly IHostedService _service;

    public SmevServiceLifetime(IHostedService service, IHostEnvironment environment, IHostApplicationLifetime lifetime, ILoggerFactory loggerFactory, IOptions<HostOptions> options)
        : base(environment, lifetime, loggerFactory, options) {
        _service = service;
    }

    public static void Main(string[] args) {
        Host.CreateDefaultBuilder(args).ConfigureServices(services => {
            services.AddHostedService<AppService>();
            // Only when the process runs as a Windows service is the host lifetime replaced, so
            // that the service control manager drives start and stop. Otherwise the default
            // console lifetime stays.
            if (WindowsServiceHelpers.IsWindowsService()) services.AddSingleton<IHostLifetime, SmevServiceLifetime>();
        }).Build().Run();
    }
}
}
