#pragma warning disable 1591

namespace MILENEX.Controls {
	
	public partial class Resource {
		
		/// <summary>
		/// View ids from the Material library's resources that the Droid code looks up.
		/// </summary>
		public partial class Id {
			
			// aapt resource value: 0x7F0A00A0
			public static int design_bottom_sheet = 2131361952;
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
