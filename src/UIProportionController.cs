using UnityEngine;

/// <summary>
/// Sets a fixed-size UIRoot height from the screen aspect, so a base width of 960 always fits on
/// screen.
/// </summary>
public class UIProportionController : MonoBehaviour
{
	public enum ResolutionType
	{
		resolutionByWidthHeight = 0,
		resolutionByWidthOnly=1
	}
	
	//base (origin) sizes
	[SerializeField]
	private float baseWidth = 960f;
	[SerializeField]
	private float baseHeight = 640f;
	
	//identify how to counts
	public ResolutionType currentUIResolution =ResolutionType.resolutionByWidthHeight;

	//Need to update after setuped screen proportions because of fileting "UIStartPanel", so it must be updated in runtime
	public UIPanel startPanel;
	
	
	void Awake()
	{
		UIRoot root = this.gameObject.GetComponent<UIRoot>();
		//Has width and heigth
		root.scalingStyle = UIRoot.Scaling.FixedSize;
		
		if (currentUIResolution == ResolutionType.resolutionByWidthHeight)
		{
			SetResolutionByWidthHeight(root);
		}
		else //Has only width
		{
			SetResolutionByWidthOnly(root);
		}

		//update position of start panel
		if (startPanel != null)
			startPanel.Update();
	}
	
	
	//Sets manual width and height according to redefined proportions, used for UIRoot-->fixed sizes
	private void SetResolutionByWidthHeight(UIRoot root)
	{
		root.scalingStyle = UIRoot.Scaling.FixedSize;
		
		//fixed height according to width
		root.manualHeight   = (int) baseHeight;
		root.maximumHeight  = (int) baseHeight;
		root.minimumHeight  = (int) baseHeight;
		
		// The base ratio is 960/640 = 1.5. A narrower screen raises the height so all 960 units of
		// width fit. For example, 1280x1024 (1.25) gives 1024/1280*960 = 768.
		if ((float)Screen.width / Screen.height < baseWidth/baseHeight)//(screenW / screenH)
		{
			float newHeight = ((float)Screen.height / Screen.width) * baseWidth ;
			root.manualHeight    = (int) newHeight;
		}
	}
	
	//Sets manual height only, calculated as (screenH/screenW)*baseWidth, used for UIRoot-->fixed height
	private void SetResolutionByWidthOnly(UIRoot root)
	{
			// The height always follows the aspect, with no 640 floor. For example, 1920x1080
			// gives 1080/1920*960 = 540.
			float newHeight    = ((float) Screen.height / Screen.width) * baseWidth ;
			root.manualHeight  = (int) newHeight;
	}
}
