/*
 * Runs the SMEV exchange on a background task and stops it through a cancellation token that it
 * owns. StartAsync hands the configuration and token to a new Starter and returns immediately,
 * without waiting for the exchange. StopAsync and Dispose both cancel that token.
 */
namespace SMEVService {
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Threading;
using System.Threading.Tasks;

using Smev.Server;

public partial class AppService : IHostedService, IDisposable {
    private readonly ILogger _logger;
    private readonly IOptionsMonitor<Configuration> _smevConfig;
    private Task _executingTask;

    private Starter starter;

    private readonly CancellationTokenSource _stoppingCts;

    public AppService(ILogger<AppService> logger, IOptionsMonitor<Configuration> smevConfig) {
        _logger = logger;
        _smevConfig = smevConfig;
        _stoppingCts = new();
    }

    public Task StartAsync(CancellationToken cancellationToken) {
        _logger.LogInformation("Starting the SMEV exchange");
        starter = new Starter();
        // CurrentValue is read only once here, so later configuration reloads do not reach the
        // running exchange.
        _executingTask = Task.Run(() => starter.Start(_smevConfig.CurrentValue, _stoppingCts.Token));
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken) {
        _stoppingCts.Cancel();
        // Returning the running task lets the host wait until the exchange finishes after
        // cancellation.
        return _executingTask;
    }

    public void Dispose() => _stoppingCts.Cancel();
    }
}
