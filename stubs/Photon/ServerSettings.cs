// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the connection settings.
// They are kept as set; the in-process server never connects to the address they name.
public class ServerSettings
{
    public enum HostingOption
    {
        NotSet = 0,
        PhotonCloud = 1,
        SelfHosted = 2,
        OfflineMode = 3,
        BestRegion = 4,
    }

    public HostingOption HostType = HostingOption.NotSet;
    public CloudRegionCode PreferredRegion = CloudRegionCode.none;
    public string ServerAddress = string.Empty;
}

public enum CloudRegionCode
{
    eu = 0,
    us = 1,
    asia = 2,
    jp = 3,
    au = 5,
    usw = 6,
    sa = 7,
    cae = 8,
    kr = 9,
    @in = 10,
    ru = 11,
    rue = 12,
    none = 4,
}
