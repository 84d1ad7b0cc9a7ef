/// <summary>
/// Starts the program by calling _SmallBasicProgram._Main on the calling thread.
/// </summary>
public static class Program
{
    public static void Main() => _SmallBasicProgram._Main();
}
