// The engine stand-in and the game keep global state (scenes, singletons, registries): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
