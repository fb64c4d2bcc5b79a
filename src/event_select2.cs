/*
 * Runs a three-slot picker with its own static select index, which two buttons step with
 * wraparound. Each frame, Update applies the index through per-slot flags that let each show
 * method run once per change. Slot 0 shows the first two models together, and confirming loads the
 * play scene from any slot except 2. Only the first two models get cached Animators, and slot 2
 * starts no clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class event_select2 : MonoBehaviour
{
    /// <summary>
    /// Separate from event_select.select. It starts at 0, is kept across scene loads, and should
    /// stay within 0 to 2.
    /// </summary>
    public static int select;

    [SerializeField] public GameObject toomObject;
    [SerializeField] public GameObject takanaObject;
    [SerializeField] public GameObject meiObject;

    [SerializeField] public GameObject toomName;
    [SerializeField] public GameObject takanaName;
    [SerializeField] public GameObject meiName;

    [SerializeField] public GameObject toomSetsumei;
    [SerializeField] public GameObject takanaSetsumei;
    [SerializeField] public GameObject meiSetsumei;

    /// <summary>
    /// Only these two are cached, because the mei model is never played in this picker.
    /// </summary>
    Animator toom_SelectAnimation;
    Animator takana_SelectAnimation;

    /// <summary>
    /// Each show method sets its own flag to 1 and clears the other two, so at most one is 1.
    /// </summary>
    int toomSentakuzumi;
    int takanaSentakuzumi;
    int meiSentakuzumi;

    private void Start()
    {
        toom_SelectAnimation = toomObject.GetComponent<Animator>();
        takana_SelectAnimation = takanaObject.GetComponent<Animator>();
    }

    private void Update()
    {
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
            default:
                break;
        }
    }

    /// <summary>
    /// Steps back with wraparound: 0 becomes 2, and 2 becomes 1.
    /// </summary>
    public void ButtonClickmae()
    {

        if (select == 0)
        {
            select = 2;
        }
        else if (select == 1)
        {
            select = 0;
        }
        else if (select == 2)
        {
            select = 1;
        }

    }

    /// <summary>
    /// Steps forward: 1 becomes 2, and 2 wraps to 0.
    /// </summary>
    public void ButtonClicktsugi()
    {

        if (select == 2)
        {
            select = 0;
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

    public void ButtonClickkettei()
    {
        // On slot 2 the button does nothing, so that slot cannot be confirmed and the scene stays.
        if (select != 2) {
            FadeManager.Instance.LoadScene("game_play", 2.0f);
        }
    }

    /// <summary>
    /// Index 0 shows both the first and second models together, and it only runs when its flag is
    /// clear.
    /// </summary>
    void selectToom()
    {
        if (toomSentakuzumi == 0)
        {
            meiObject.SetActive(false);
            meiName.SetActive(false);
            meiSetsumei.SetActive(false);

            takanaName.SetActive(false);
            takanaSetsumei.SetActive(false);

            toomObject.SetActive(true);
            takanaObject.SetActive(true);

            // Clearing the other flags lets index 1 and 2 show again when the player steps to them.
            toomSentakuzumi = 1;
            takanaSentakuzumi = 0;
            meiSentakuzumi = 0;

            toom_SelectAnimation.Play("toom|motion_select1");
            toom_SelectAnimation.SetBool("select1", true);

            takana_SelectAnimation.Play("select_motion2|select");
        }
    }

    /// <summary>
    /// Shows slot 1 alone by hiding the toom and mei groups, which undoes slot 0's pairing of both
    /// models.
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

            takanaObject.SetActive(true);
            takanaName.SetActive(true);
            takanaSetsumei.SetActive(true);

            takanaSentakuzumi = 1;
            toomSentakuzumi = 0;
            meiSentakuzumi = 0;

            takana_SelectAnimation.Play("select_motion2|select");
        }
    }

    /// <summary>
    /// Hides the other two groups and switches on only the mei name and description; it plays no
    /// clip.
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

            meiName.SetActive(true);
            meiSetsumei.SetActive(true);

            meiSentakuzumi = 1;
            toomSentakuzumi = 0;
            takanaSentakuzumi = 0;
        }
    }

    /// <summary>
    /// Returns the static index, which is 0 to 2 when it was set through the buttons.
    /// </summary>
    public static int GetSelectCharacter()
    {
        return select;
    }
}
