/// <summary>
/// Serializable holder for one page number, with an empty constructor.
/// </summary>
[System.Serializable]
internal class PageNoSelection {
    public int PageNo;
    public PageNoSelection () {
    }
}
