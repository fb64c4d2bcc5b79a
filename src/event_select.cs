/*
 * Runs a five-slot character picker in which the static index select decides which of five groups
 * is on screen; each group is a model, a name and a description. Two buttons step the index back
 * or forward with wraparound. Every frame, Update passes the index to the matching show method,
 * and that method's flag lets its work run only once per change. Confirming shows the cover panel
 * and asks FadeManager to load the next scene, while the title button also stops all active audio
 * after two seconds.
 */
using UnityEngine;

public class event_select : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and kept across scene loads. It is 0 on the first
    /// visit, and a later visit reopens on the last slot chosen. A value outside 0 to 4 makes
    /// Update and both step buttons do nothing.
    /// </summary>
    public static int select;
    [SerializeField] public GameObject cPanel;

    [SerializeField] public GameObject toomObject;
    [SerializeField] public GameObject takanaObject;
    [SerializeField] public GameObject meiObject;
    [SerializeField] public GameObject eikaObject;
    [SerializeField] public GameObject sen_noaObject;

    [SerializeField] public GameObject toomName;
    [SerializeField] public GameObject takanaName;
    [SerializeField] public GameObject meiName;
    [SerializeField] public GameObject eikaName;
    [SerializeField] public GameObject sen_noaName;

    [SerializeField] public GameObject toomSetsumei;
    [SerializeField] public GameObject takanaSetsumei;
    [SerializeField] public GameObject meiSetsumei;
    [SerializeField] public GameObject eikaSetsumei;
    [SerializeField] public GameObject sen_noaSetsumei;

    /// <summary>
    /// Filled in Start from each model. GetComponent gives null when a model has no Animator, and
    /// the show method that plays on it then throws.
    /// </summary>
    Animator toom_SelectAnimation;
    Animator takana_SelectAnimation;
    Animator mei_SelectAnimation;
    Animator eika_SelectAnimation;
    Animator sen_noa_SelectAnimation;

    /// <summary>
    /// Shown flags, one per slot, where 1 marks the group now on screen. Each show method sets its
    /// own flag and clears the other four, so at most one is 1. These are instance fields, so a
    /// fresh scene starts with all of them at 0 and shows the stored select on its first frame.
    /// </summary>
    int toomSentakuzumi;
    int takanaSentakuzumi;
    int meiSentakuzumi;
    int sen_noaSentakuzumi;
    int eikaSentakuzumi;

    int randomIdou;

    // Start is called before the first frame update
    void Start()
    {
        toom_SelectAnimation = toomObject.GetComponent<Animator>();
        takana_SelectAnimation = takanaObject.GetComponent<Animator>();
        mei_SelectAnimation = meiObject.GetComponent<Animator>();
        eika_SelectAnimation = eikaObject.GetComponent<Animator>();
        sen_noa_SelectAnimation = sen_noaObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the flag check inside each show method makes repeat calls do
        // nothing until select moves.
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
                selectEika();
                break;
            case 4:
                selectSen_noa();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Steps back one slot with wraparound: 1 becomes 0, and 0 becomes 4. It only writes select, so
    /// the change appears on the next Update.
    /// </summary>
    public void ButtonClickmae()
    {

        if (select == 0)
        {
            select = 4;
        }
        else if (select == 1)
        {
            select = 0;
        }
        else if (select == 2)
        {
            select = 1;
        }
        else if (select == 3)
        {
            select = 2;
        }
        else if (select == 4)
        {
            select = 3;
        }


    }

    /// <summary>
    /// Steps forward one slot, mirroring ButtonClickmae: 3 becomes 4, and 4 wraps to 0.
    /// </summary>
    public void ButtonClicktsugi()
    {

        if (select == 4)
        {
            select = 0;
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
    /// Leaves select unchanged, so the chosen slot can still be read through GetSelectCharacter
    /// after the load.
    /// </summary>
    public void ButtonClickkettei()
    {
        cPanel.SetActive(true);
        FadeManager.Instance.LoadScene("chara_shoukaimovie", 2.0f);

    }
    public void ButtonTitlehe()
    {
        cPanel.SetActive(true);
        // Invoke looks up bgmteishi by this string, so renaming that method breaks the call. The
        // two-second delay equals the fade time passed to LoadScene.
        Invoke("bgmteishi", 2f);
        // The integer overload of Random.Range excludes its upper bound, so Range(1, 2) yields 1
        // and the check below passes.
        randomIdou = UnityEngine.Random.Range(1, 2);

        if (randomIdou == 1) {
            FadeManager.Instance.LoadScene("title", 2.0f);
        }

    }

    // Stops the music still playing in the scene, called by ButtonTitlehe's Invoke.
    void bgmteishi()
    {
        // By default FindObjectsOfType returns only active AudioSources, so a source on an
        // inactive object keeps its state.
        foreach (AudioSource bgm in FindObjectsOfType<AudioSource>())
        {
            bgm.Stop();
        }
    }

    /// <summary>
    /// Shows slot 0: it hides the other four groups first, then shows this one, so only the toom
    /// group is active afterwards.
    /// </summary>
    void selectToom()
    {
        if (toomSentakuzumi == 0) {        
        takanaObject.SetActive(false);
        takanaName.SetActive(false);
        takanaSetsumei.SetActive(false);

        meiObject.SetActive(false);
        meiName.SetActive(false);
        meiSetsumei.SetActive(false);

        eikaObject.SetActive(false);
        eikaName.SetActive(false);
        eikaSetsumei.SetActive(false);

        sen_noaObject.SetActive(false);
        sen_noaName.SetActive(false);
        sen_noaSetsumei.SetActive(false);

        toomObject.SetActive(true);
        toomName.SetActive(true);
        toomSetsumei.SetActive(true);

        toomSentakuzumi = 1;
        takanaSentakuzumi = 0;
        meiSentakuzumi = 0;
        eikaSentakuzumi = 0;
        sen_noaSentakuzumi = 0;

        // Play comes after SetActive(true), so the Animator is on an active object when the clip
        // starts.
        toom_SelectAnimation.Play("toom|motion_select1");
        toom_SelectAnimation.SetBool("select1", true);
    }
    }

/// <summary>
/// The slot 1 version of the same pattern; it plays one clip and sets no parameter.
/// </summary>
void selectTakana()
{
    if (takanaSentakuzumi == 0) {
        toomObject.SetActive(false);
        toomName.SetActive(false);
        toomSetsumei.SetActive(false);

        meiObject.SetActive(false);
        meiName.SetActive(false);
        meiSetsumei.SetActive(false);

        eikaObject.SetActive(false);
        eikaName.SetActive(false);
        eikaSetsumei.SetActive(false);

        sen_noaObject.SetActive(false);
        sen_noaName.SetActive(false);
        sen_noaSetsumei.SetActive(false);
        
        takanaObject.SetActive(true);
        takanaName.SetActive(true);
        takanaSetsumei.SetActive(true);

        takanaSentakuzumi = 1;
        toomSentakuzumi = 0;
        meiSentakuzumi = 0;
        eikaSentakuzumi = 0;
        sen_noaSentakuzumi = 0;

        takana_SelectAnimation.Play("select_motion2|select");
    }
}

/// <summary>
/// The slot 2 version; besides the clip, it sets the metoji bool on the mei controller.
/// </summary>
void selectMei() {
        if (meiSentakuzumi == 0) {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            sen_noaObject.SetActive(false);
            sen_noaName.SetActive(false);
            sen_noaSetsumei.SetActive(false);

            meiObject.SetActive(true);
            meiName.SetActive(true);
            meiSetsumei.SetActive(true);

            meiSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            eikaSentakuzumi = 0;
            sen_noaSentakuzumi = 0;

            mei_SelectAnimation.Play("mei|ojigi_hajime");
            mei_SelectAnimation.SetBool("metoji", true);
        }
    }

/// <summary>
/// The slot 3 version; it plays only the pose clip.
/// </summary>
void selectEika() {
        if (eikaSentakuzumi == 0) {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            sen_noaObject.SetActive(false);
            sen_noaName.SetActive(false);
            sen_noaSetsumei.SetActive(false);

            eikaObject.SetActive(true);
            eikaName.SetActive(true);
            eikaSetsumei.SetActive(true);

            eikaSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;
            sen_noaSentakuzumi = 0;

            eika_SelectAnimation.Play("pose");
        }
    }

/// <summary>
/// The slot 4 version, reached from slot 0 by ButtonClickmae; it plays only the smile clip.
/// </summary>
void selectSen_noa()
{
        if (sen_noaSentakuzumi == 0) {
            toomObject.SetActive(false);
            toomName.SetActive(false);
            toomSetsumei.SetActive(false);

            takanaObject.SetActive(false);
            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            eikaObject.SetActive(false);
            eikaName.SetActive(false);
            eikaSetsumei.SetActive(false);

            sen_noaObject.SetActive(true);
            sen_noaName.SetActive(true);
            sen_noaSetsumei.SetActive(true);

            sen_noaSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;
            eikaSentakuzumi = 0;

            sen_noa_SelectAnimation.Play("smile");
        }
    }

    /// <summary>
    /// Exposes the static index to other scripts. Because it is static, the value outlives this
    /// scene.
    /// </summary>
    public static int GetSelectCharacter()
    {
        return select;
    }
}
