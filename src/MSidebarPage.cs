/// <summary>
/// A sidebar page; Main imports it and calls nothing in it.
/// </summary>
public class MSidebarPage { }
