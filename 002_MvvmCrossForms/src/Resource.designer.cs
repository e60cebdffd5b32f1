#pragma warning disable 1591

namespace MvvmCross.Forms {
  
  
  /// <summary>
  ///  Defines the <see cref="Resource" />.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
  public partial class Resource {
    
    /// <summary>
    ///  Defines the <see cref="Style" />.
    /// </summary>
    public partial class Style {
      
      private Style() {
      }
    }
  }
}
#pragma warning restore 1591
