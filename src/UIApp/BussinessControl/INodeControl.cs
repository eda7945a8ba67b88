namespace TOFMS.UIApp.BussinessControl
{
    /// <summary>
    /// A control that shows data nodes: Util.InitControls and Util.RefershControls reach it inside a view.
    /// </summary>
    public interface INodeControl
    {
        void InitControl();

        void RefershValue();
    }
}
