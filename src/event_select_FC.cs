/*
 * Runs a seven-slot character picker in which a static select index, stepped by two wrapping
 * buttons, picks which of seven groups Update shows; each group is a model, a name and a
 * description. Each show method hides the other six groups, shows its own, sets its flag while
 * clearing the rest, and usually starts that model's clip. The flag keeps this from repeating
 * every frame. Confirming shows the cover panel and asks FadeManager to load the next scene, and
 * it leaves select in place for GetSelectCharacter to report.
 */
using UnityEngine;

public class event_select_FC : MonoBehaviour
{
    /// <summary>
    /// Separate from the other pickers' indexes; its range is 0 to 6. It starts at 0 and is kept
    /// across scene loads, and any other value makes Update and both buttons do nothing.
    /// </summary>
    public static int select;
    /// <summary>
    /// Switched on by ButtonClickkettei just before the scene load is requested.
    /// </summary>
    [SerializeField] public GameObject cPanel;

    [SerializeField] public GameObject toomObject;
    [SerializeField] public GameObject takanaObject;
    [SerializeField] public GameObject meiObject;
    [SerializeField] public GameObject aoiObject;
    [SerializeField] public GameObject cuuriObject;
    [SerializeField] public GameObject efieObject;
    [SerializeField] public GameObject eikaObject;

    [SerializeField] public GameObject toomName;
    [SerializeField] public GameObject takanaName;
    [SerializeField] public GameObject meiName;
    [SerializeField] public GameObject aoiName;
    [SerializeField] public GameObject cuuriName;
    [SerializeField] public GameObject efieName;
    [SerializeField] public GameObject eikaName;

    [SerializeField] public GameObject toomSetsumei;
    [SerializeField] public GameObject takanaSetsumei;
    [SerializeField] public GameObject meiSetsumei;
    [SerializeField] public GameObject aoiSetsumei;
    [SerializeField] public GameObject cuuriSetsumei;
    [SerializeField] public GameObject efieSetsumei;
    [SerializeField] public GameObject eikaSetsumei;

    /// <summary>
    /// Filled in Start from the seven models. When a model has no Animator GetComponent gives null,
    /// and any show method that plays on it then throws on its first run.
    /// </summary>
    Animator toom_SelectAnimation;
    Animator takana_SelectAnimation;
    Animator mei_SelectAnimation;
    Animator aoi_SelectAnimation;
    Animator cuuri_SelectAnimation;
    Animator efie_SelectAnimation;
    Animator eika_SelectAnimation;

    /// <summary>
    /// Shown flags, where 1 marks the group on screen. Each show method sets its own flag and
    /// clears the other six, so at most one is 1. As instance fields, they all start at 0 in a
    /// fresh scene, so the stored select is applied on the first frame.
    /// </summary>
    int toomSentakuzumi;
    int takanaSentakuzumi;
    int meiSentakuzumi;
    int aoiSentakuzumi;
    int cuuriSentakuzumi;
    int efieSentakuzumi;
    int eikaSentakuzumi;

    // Start is called before the first frame update
    void Start()
    {
        toom_SelectAnimation = toomObject.GetComponent<Animator>();
        takana_SelectAnimation = takanaObject.GetComponent<Animator>();
        mei_SelectAnimation = meiObject.GetComponent<Animator>();
        aoi_SelectAnimation = aoiObject.GetComponent<Animator>();
        cuuri_SelectAnimation = cuuriObject.GetComponent<Animator>();
        efie_SelectAnimation = efieObject.GetComponent<Animator>();
        eika_SelectAnimation = eikaObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame; the flag test inside each show method turns repeat calls into no-ops
        // until a button changes select.
        switch (select)
        {
            case 0:
                selectToom();
                break;
            case 1:
                selectTakana();
                break;
            case 2:
                selectMei();
                break;
            case 3:
                selectAoi();
                break;
            case 4:
                selectCuuri();
                break;
            case 5:
                selectEfie();
                break;
            case 6:
                selectEika();
                break;
            default:
                break;
        }
        
        
    }
    /// <summary>
    /// Steps back one slot with wraparound: 3 becomes 2, and 0 becomes 6. It only writes select, so
    /// the new group appears on the next Update.
    /// </summary>
    public void ButtonClickmae()
        {
        
        if(select == 0)
        {
            select = 6;
        }
        else if(select == 1)
        {
            select = 0;
        }
        else if(select == 2)
        {
            select = 1;
        }
        else if(select == 3)
        {
            select = 2;
        }
        else if (select == 4)
        {
            select = 3;
        }
        else if (select == 5)
        {
            select = 4;
        }
        else if (select == 6)
        {
            select = 5;
        }


    }

    /// <summary>
    /// Steps forward one slot: 5 becomes 6, and 6 wraps to 0. Seven presses return to the starting
    /// slot.
    /// </summary>
    public void ButtonClicktsugi()
    {

        if (select == 6)
        {
            select = 0;
        }
        else if (select == 5)
        {
            select = 6;
        }
        else if (select == 4)
        {
            select = 5;
        }
        else if (select == 3)
        {
            select = 4;
        }
        else if (select == 2)
        {
            select = 3;
        }
        else if (select == 1)
        {
            select = 2;
        }
        else if (select == 0)
        {
            select = 1;
        }

    }

    /// <summary>
    /// Does not touch select, so the chosen slot remains readable through GetSelectCharacter after
    /// the load.
    /// </summary>
    public void ButtonClickkettei()
    {
        cPanel.SetActive(true);
        FadeManager.Instance.LoadScene("chara_shoukaimovie_FC", 2.0f);

    }

    /// <summary>
    /// Shows slot 0. All six other groups are hidden before this one is shown, so afterwards only
    /// the toom group is active.
    /// </summary>
    void selectToom()
    {
        if (toomSentakuzumi == 0)
        {
            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            toomObject.SetActive(true);
            toomName.SetActive(true);
            toomSetsumei.SetActive(true);

            // Clearing every other flag is what lets a later step to any slot run that slot's
            // setup; a flag left at 1 would make its method skip everything.
            toomSentakuzumi = 1;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;
            aoiSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            efieSentakuzumi = 0;
            eikaSentakuzumi = 0;

            // Play follows SetActive(true), so the Animator is on an active object when the clip
            // starts.
            toom_SelectAnimation.Play("toom|motion_select1");
            toom_SelectAnimation.SetBool("select1", true);
        }
    }

    /// <summary>
    /// The slot 1 version; it plays one clip and sets no parameter.
    /// </summary>
    void selectTakana()
    {
        if (takanaSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            takanaObject.SetActive(true);
            takanaName.SetActive(true);
            takanaSetsumei.SetActive(true);

            takanaSentakuzumi = 1;
            toomSentakuzumi = 0;
            meiSentakuzumi = 0;
            aoiSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            efieSentakuzumi = 0;
            eikaSentakuzumi = 0;

            takana_SelectAnimation.Play("select_motion2|select");
        }
    }

    /// <summary>
    /// The slot 2 version; besides its clip, it sets the metoji bool on the mei controller.
    /// </summary>
    void selectMei()
    {
        if (meiSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            meiObject.SetActive(true);
            meiName.SetActive(true);
            meiSetsumei.SetActive(true);

            meiSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            aoiSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            efieSentakuzumi = 0;
            eikaSentakuzumi = 0;

            mei_SelectAnimation.Play("mei|ojigi_hajime");
            mei_SelectAnimation.SetBool("metoji", true);
        }
    }

    /// <summary>
    /// The slot 3 version. Its flag resets list the slots in a different order from the others, but
    /// it still clears all six.
    /// </summary>
    void selectAoi()
    {
        if (aoiSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            aoiObject.SetActive(true);
            aoiName.SetActive(true);
            aoiSetsumei.SetActive(true);

            aoiSentakuzumi = 1;
            toomSentakuzumi = 0;
            meiSentakuzumi = 0;
            takanaSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            efieSentakuzumi = 0;
            eikaSentakuzumi = 0;

            // The aoi controller also gets a metoji bool, the same parameter name that selectMei
            // sets on the mei controller.
            aoi_SelectAnimation.Play("aoi|3kaiten");
            aoi_SelectAnimation.SetBool("metoji", true);
        }
    }

    /// <summary>
    /// The slot 4 version; it plays smile and then sets a bool parameter with the same name as the
    /// clip.
    /// </summary>
    void selectCuuri()
    {
        if (cuuriSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            cuuriObject.SetActive(true);
            cuuriName.SetActive(true);
            cuuriSetsumei.SetActive(true);

            cuuriSentakuzumi = 1;
            toomSentakuzumi = 0;
            meiSentakuzumi = 0;
            takanaSentakuzumi = 0;
            aoiSentakuzumi = 0;
            efieSentakuzumi = 0;
            eikaSentakuzumi = 0;

            cuuri_SelectAnimation.Play("smile");
            cuuri_SelectAnimation.SetBool("smile", true);
        }
    }

    /// <summary>
    /// The slot 5 version only swaps visibility and flags; it plays no clip and sets no parameter.
    /// </summary>
    void selectEfie()
    {
        if (efieSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            efieObject.SetActive(true);
            efieName.SetActive(true);
            efieSetsumei.SetActive(true);

            efieSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;
            aoiSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            eikaSentakuzumi = 0;
        }
    }

    /// <summary>
    /// The slot 6 version, the last index, reached from slot 0 by ButtonClickmae; it plays only the
    /// pose clip.
    /// </summary>
    void selectEika()
    {
        if (eikaSentakuzumi == 0)
        {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            aoiObject.SetActive(false);
            aoiName.SetActive(false);
            aoiSetsumei.SetActive(false);

            cuuriObject.SetActive(false);
            cuuriName.SetActive(false);
            cuuriSetsumei.SetActive(false);

            efieObject.SetActive(false);
            efieName.SetActive(false);
            efieSetsumei.SetActive(false);

            eikaObject.SetActive(true);
            eikaName.SetActive(true);
            eikaSetsumei.SetActive(true);

            eikaSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;
            aoiSentakuzumi = 0;
            cuuriSentakuzumi = 0;
            efieSentakuzumi = 0;

            eika_SelectAnimation.Play("pose");
        }
    }

    /// <summary>
    /// Returns the static index, which is 0 to 6 when it was set through the buttons, and it stays
    /// readable after scene loads.
    /// </summary>
    public static int GetSelectCharacter()
    {
        return select;
    }
}
