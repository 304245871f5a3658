namespace SmartInfraredSystem
{
    public class CoreBindingNavigator2 : BindingNavigator
    {
        /// <summary>
        /// Adds the standard move, position, add and delete items on construction, then the Save
        /// item; the report screens tell the delete and Save items by name.
        /// </summary>
        public CoreBindingNavigator2() : base()
        {
            AddStandardItems();
            DeleteItem.Name = "bindingNavigatorDeleteItem";
            Items.Add(new ToolStripButton("Save") { Name = "naviSaveBtn" });
        }
    }
}
