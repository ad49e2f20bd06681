// Stand-in for the Facebook SDK: FBResult, the answer handed to a log-in or feed callback.
public class FBResult
{
    public string Error { get; private set; }

    public FBResult(string error) { Error = error; }
}
