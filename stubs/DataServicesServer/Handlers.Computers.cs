// Stand-in for the Data Services server: computers and software instances.
//
// Kept as Rows<Computer> and Rows<SoftwareInstance>. A computer save matches a stored one by DSID, else by
// NetworkName (ignoring case); a software instance save by DSID. A software instance that names only its
// computer's DSID or only its NetworkName gets the other from the stored computer, so that its ComputerName
// links it to the instrument on that computer.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public DSID SaveComputer(Computer computer, SessionHandle sessionHandle, MethodArgs args)
    {
        if (computer == null)
        {
            throw new DSArgumentException("SaveComputer needs a computer.");
        }
        return SaveSystemElement(computer, c => SameText(c.NetworkName, computer.NetworkName), sessionHandle, args);
    }

    /// <summary>
    /// By ID when one is sent, else by the NetworkName of the arguments; null when there is none.
    /// </summary>
    public Computer GetComputer(DSID computerID, MethodArgs args)
    {
        string networkName = (args as GetComputerMethodArgs)?.NetworkName;
        return _store.Rows<Computer>().Where(c => DSID.IsNullOrEmpty(computerID)
            ? SameText(c.NetworkName, networkName)
            : Same(c.DSID, computerID)).FirstOrDefault();
    }

    public DSID SaveSoftwareInstance(SoftwareInstance softwareInstance, SessionHandle sessionHandle, MethodArgs args)
    {
        if (softwareInstance == null)
        {
            throw new DSArgumentException("SaveSoftwareInstance needs a software instance.");
        }
        Computer computer = _store.Rows<Computer>().Where(c => Same(c.DSID, softwareInstance.ComputerID)
            || SameText(c.NetworkName, softwareInstance.ComputerName)).FirstOrDefault();
        softwareInstance.ComputerName ??= computer?.NetworkName;
        softwareInstance.ComputerID ??= computer?.DSID;
        return SaveSystemElement(softwareInstance, _ => false, sessionHandle, args);
    }

    private int DeleteComputer(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        _store.Rows<Computer>().RemoveAll(c => Same(c.DSID, elementID));

    private int DeleteSoftwareInstance(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        _store.Rows<SoftwareInstance>().RemoveAll(s => Same(s.DSID, elementID));
}
