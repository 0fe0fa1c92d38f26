/*
 * Result codes returned by the FTP download methods.
 */
namespace ElreMex
{
    public enum DownloadZuTun
    {
        Fehler = 0,
        Ok = 1,
        DateiIdentisch = 2,
        NixDa = 4,
    }
}
