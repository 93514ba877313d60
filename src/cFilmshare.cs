/// <summary>
/// Plain holder for a film share's ID and two path strings.
/// </summary>
public class cFilmshare
{
    public string FileshareID { get; set; }
    public string FilesharePath { get; set; }
    public string FileshareMede8erPath { get; set; }

    public cFilmshare()
    {
    }
}
