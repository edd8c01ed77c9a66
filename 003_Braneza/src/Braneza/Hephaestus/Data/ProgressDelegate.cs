namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// 진행 상황을 알린다.
    /// </summary>
    public delegate void ProgressDelegate(string data);
}
