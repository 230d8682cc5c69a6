// Stand-in for the SocialNetworks share plug-in: shares nothing, prints what it was handed.

public static class SocialNetworks {
    public static void ShareURL(string title, string url) => Console.WriteLine($"Share {title}: {url}");
}
