namespace GALVOMEX {
    /// <summary>Represents the delegate used to show the UI</summary>
    public delegate void showLoading();
}
