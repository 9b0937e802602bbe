public class intParse
{
  /// <summary>
  /// Parses a plain decimal number digit by digit, with no sign or checks.
  /// </summary>
  public static int ParseFast(string value)
  {
    int result = 0;

    for(int i = 0; i < value.Length; i++)
      result = result * 10 + (value[i] - '0');

    return result;
  }
}
