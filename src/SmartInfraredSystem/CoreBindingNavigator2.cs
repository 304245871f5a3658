namespace SmartInfraredSystem
{
    public class CoreBindingNavigator2 : BindingNavigator
    {
        /// <summary>
        /// Adds the standard move, position, add and delete items on construction.
        /// </summary>
        public CoreBindingNavigator2() : base()
        {
            AddStandardItems();
        }
    }
}
