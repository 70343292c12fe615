// Unity's statics, PlayerPrefs and GameManager are shared, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]
