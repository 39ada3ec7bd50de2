/// <summary>
/// The point marker that kunci_indicator names in its log line.
/// </summary>
public class Point {
}
