/// <summary>
/// Starts the Vungle Android SDK with a fixed app id; the constructor does nothing.
/// </summary>
public class VungleController
{

	public VungleController ()
	{
	}

    public void InitVungleAd()
    {
        VungleAndroid.init("YOUR_VUNGLE_APP_ID");
	}
}
