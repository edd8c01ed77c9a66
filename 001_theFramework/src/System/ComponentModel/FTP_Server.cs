namespace System.ComponentModel {
    /// <summary>
    /// DoWork handler; it reads Argument and sets Result and Cancel on DoWorkEventArgs.
    /// </summary>
    public delegate void DoWorkEventHandler(
    object sender, DoWorkEventArgs e);

    /// <summary>
    /// Raised on a pool thread after DoWork finishes.
    /// </summary>
    public delegate void RunWorkerCompletedEventHandlerCE(
        Object sender, RunWorkerCompletedEventArgsCE e);

    public delegate void ProgressChangedEventHandlerCE(
        Object sender, ProgressChangedEventArgsCE e);
}
