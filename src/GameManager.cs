/*
 * Keeps game progress flags, selections and positions in one shared object reached through
 * Instance. It is a plain class, not a component, and its single instance sits in a static field,
 * so its values persist across scene loads for as long as the program runs. Its fields are public
 * and are read or written directly by other classes, such as Drag reading and setting screwed.
 */
using UnityEngine;

public class GameManager {


	private static GameManager instance;

    public Vector3 v_LastPosition = Vector3.zero;

	public Vector3 v_CurrentPosition = Vector3.zero;

    public string s_DialogObjectName = string.Empty;

    public bool b_FirstTimeGame;

    public bool b_IsFirstTime;

    public bool b_ratingDialogShown;

    public bool b_OneDirtDone;

    public bool b_TwoDirtDone;

    public bool b_ThreeDirtDone;

    public bool b_FourDirtDone;

    public bool b_FiveDirtDone;

    public bool b_SixDirtDone;

    public bool b_DirtsCompleted;

    public bool b_SecondTyreDone;

    public bool b_ThirdTyreDone;

    public bool b_FirstTyreDone;

    public bool b_AllTyreDone;

    public bool b_SoapFirstPos;

    public bool b_SoapCompleted;

    public bool b_SoapUpdateStopper;

    public bool b_WaterShowerDone;

    public bool b_WaterShowerFirst;

    public bool b_WaterCompleted;

    public bool b_TowelDone;

    public bool b_TowelCompleted;

    public bool b_ShinerDone;

    public bool b_ShinerCompleted;

    public bool b_CrackFirstDone;

    public bool b_CrackSecondDone;

    public bool b_AllCrackDone;

    public bool b_ExitDialogEnable;

    public bool b_BtnEnabled;

    /// <summary>
    /// Among the numeric fields, only i_TruckNo, i_TruckColorNo and the three i_Selected fields
    /// that follow start nonzero.
    /// </summary>
    public int i_TruckNo = 1;

    public int i_TruckColorNo = 3;

    public int i_SelectedCar = 1;

    public int i_SelectedColor = 1;

    public int i_SelectedTyre = 1;

    public int i_SelectedSticker;

    public int i_SelectedAddon;

    public int i_SelectedLight;

    public int i_SelectedSmiley;

    public int i_SelectedBg;

    public float f_StickerX;

    public float f_StickerY;

    public float f_SmileyX;

    public float f_SmileyY;

    public float f_AddonX;

    public float f_AddonY;

    public float f_SoapDummyValue;

    public float f_ShowerDummyValue;

    public GameObject HandObject;

    public int rym;

    public int adCount;

    /// <summary>
    /// Set to true by Drag when the screwdriver first lands in scene 14; after that, Drag shows the
    /// second hint and accepts only rect2.
    /// </summary>
    public bool screwed;

    public bool isCarrotEnabled;

    /// <summary>
    /// Private, so Instance is the only way to get an object.
    /// </summary>
    private GameManager()
    {

    }

    public static GameManager Instance
    {

        get
        {


            // Created on first access and reused after that, so every caller shares one set of
            // values.
            if (instance == null)
            {

                instance = new GameManager();
            }

            return instance;



        }


    }
}
