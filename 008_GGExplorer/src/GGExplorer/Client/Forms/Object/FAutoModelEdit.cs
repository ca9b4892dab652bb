using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Car model of a make: name, web site and icon, in the make's form.
    /// </summary>
    internal class FAutoModelEdit : FAutoMarkEdit
    {
        public FAutoModelEdit(GGAutoModel pModel)
            : base(pModel, pModel.Icon, icon => pModel.Icon = icon)
        {
            Name = "FAutoModelEdit";
            Text = "Модель авто";
        }
    }
}
