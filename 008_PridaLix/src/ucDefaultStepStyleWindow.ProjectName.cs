namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow
    {
        /// <summary>the project name box, for winProjectName</summary>
        public string ProjectNameText
        {
            get { return itxtProjectNameInput.Text; }
            set { itxtProjectNameInput.Text = value; }
        }
    }
}
