#pragma warning disable 1591

namespace find11x4p.Droid {
	
	
    public partial class Resource {

		public partial class Styleable {
			private Styleable() {
			}
        }

        /// <summary>
        /// Place holder for "resource/xml" android resource xml files
        /// </summary>
        public class Xml {
            public const int image_share_filepaths = 2131886080;

            public const int xamarin_essentials_fileprovider_file_paths = 2131886081;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
