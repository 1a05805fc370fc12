// Stand-in for the Smev.Server library, which cannot be had here.
namespace Smev.Server {
public class Configuration {
}

public class Starter {
    public void Start(Configuration config, CancellationToken token) => token.WaitHandle.WaitOne();
}
}
