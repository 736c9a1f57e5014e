namespace Member.BOL {

  /// <summary>
  /// Caption shared across screens for members.
  /// </summary>
  public class MemberVariables {
    static string strMemCaption = "";
    /// <summary>
    /// Returns value of MemberCaption property.
    /// If null or empty, defaults to Member
    /// </summary>
    public static string MemberCaption {
      set { strMemCaption = value; }
      // Null or empty falls back to "Member", so setting either restores the default.
      get {
        if (string.IsNullOrEmpty(strMemCaption)) {
          return "Member";
        }
        else {
          return strMemCaption;
        }
      }
    }
  }
}
