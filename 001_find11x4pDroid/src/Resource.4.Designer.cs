namespace find11x4p.Droid {
    /// <summary>
    ///   Class containing all generated references to the resources.
    /// </summary>
    public partial class Resource {
        public partial class Style {
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
