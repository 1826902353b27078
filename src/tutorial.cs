/*
 * Shows step-by-step tutorial text in a strip at the bottom of the screen, picking one of four
 * scripts by TutorialStage. Each script keeps its page in a static counter that the < and >
 * buttons step while Limit is false. Update pulls a page of -1 back to 0, and Start resets every
 * counter and Limit, since statics keep their values across scenes. Stages 2 and 3 are coroutines
 * that OnGUI starts on every GUI event, so their drawing runs inside OnGUI up to the first yield.
 * Stages 2 to 4 remove the component after their last page.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Tutorial : MonoBehaviour
{

    public GUISkin Skin;
    [NonSerialized]
    public static int Tut1Page;
    [NonSerialized]
    public static int Tut2Page;
    [NonSerialized]
    public static int Tut3Page;
    [NonSerialized]
    public static int Tut4Page;
    [NonSerialized]
    public static bool Limit;
    /// <summary>
    /// Selects the script OnGUI draws, from 1 to 4; any other value draws nothing.
    /// </summary>
    public int TutorialStage = 1;

    public virtual void Start()
    {
        Limit = false;
        Tut1Page = 0;
        Tut2Page = 0;
        Tut3Page = 0;
        Tut4Page = 0;
    }

    public virtual void Update()
    {
        // Pressing < on page 0 leaves the counter at -1 for the rest of that frame, when no text
        // box matches; the next Update sets it back to 0. Pages past the end are not capped here.
        if (Tut1Page == -1) Tut1Page = 0;
        if (Tut2Page == -1) Tut2Page = 0;
        if (Tut3Page == -1) Tut3Page = 0;
        if (Tut4Page == -1) Tut4Page = 0;
    }

    public virtual void TutorialFour()
    {
        // The arrows flank the 500-wide text box, and the - -250 adds 250. On a 1000-wide screen,
        // < spans x 200 to 250, the box 250 to 750, and > 750 to 800.
        if (GUI.Button(new Rect((Screen.width / 2 - 300), (Screen.height - 50), 50, 50), "<") && !Limit) Tut4Page--;
        if (GUI.Button(new Rect((Screen.width / 2 - -250), (Screen.height - 50), 50, 50), ">") && !Limit) Tut4Page++;

        if (Tut4Page == 0)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Welcome     back!     You     have     made     it     so     far     since     the     beginning!");
        if (Tut4Page == 1)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "As     you     may     notice     there     is      another     new     Piston     to     choose     from!");
        if (Tut4Page == 2)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Introducing      the      Repeater      Piston!");
        if (Tut4Page == 3)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "This       piston,       simply       put,       will       require       the       Part       to       pass       by...");
        if (Tut4Page == 4)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "it        once        before        it        can        hit        it.        To        demonstrate        this..");
        if (Tut4Page == 5)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "we         have         already         placed         a         repeater         piston         for         you,         but         this..");
        if (Tut4Page == 6)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "will         not         happen         every         time!");
        if (Tut4Page == 7)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Go         on         ahead         and         try         it         out!         Good         Luck!!");

        // Clicking > on page 7 reaches 8, which removes the component with no delay, unlike stages
        // 2 and 3.
        if (Tut4Page == 8) Destroy(this);

    }

    /// <summary>
    /// StartCoroutine runs this body at once up to the yield, so the GUI calls below execute during
    /// OnGUI, and every later GUI event starts a fresh copy.
    /// </summary>
    public virtual IEnumerator TutorialThree()
    {

        if (GUI.Button(new Rect((Screen.width / 2 - 300), (Screen.height - 50), 50, 50), "<") && !Limit) Tut3Page--;
        if (GUI.Button(new Rect((Screen.width / 2 - -250), (Screen.height - 50), 50, 50), ">") && !Limit) Tut3Page++;

        if (Tut3Page == 0)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Wow!      You      are      really      getting      the      hang      of      this!");
        if (Tut3Page == 1)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "As      you      may      notice      there      is      a      new      piston      to      choose      from!");
        if (Tut3Page == 2)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Introducing      the      Magnetic      Piston!      How      does      it      work?      It's      Simple!");
        if (Tut3Page == 3)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Simply      get      the      part      in      front      of      the      Magnetic      Piston...");
        if (Tut3Page == 4)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "and      the      part      will      move      towards      the      Magnetic      Piston!");
        if (Tut3Page == 5)
        {
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "That's      about      it!      Pretty      easy      right?      More      tutorials      soon!");
            // Every GUI event on page 5 starts another ten-second wait. The first wait to finish
            // destroys the component, which also stops the rest. The arrows stay active, so the
            // player can page back meanwhile, but the timer still ends the tutorial.
            yield return new WaitForSeconds(10);
            Destroy(this);
        }
    }

    public virtual IEnumerator TutorialTwo()
    {

        if (GUI.Button(new Rect((Screen.width / 2 - 300), (Screen.height - 50), 50, 50), "<") && !Limit) Tut2Page--;
        if (GUI.Button(new Rect((Screen.width / 2 - -250), (Screen.height - 50), 50, 50), ">") && !Limit) Tut2Page++;

        // Pages run from 0 to 4, and page 4 both shows the last text and starts the timed end
        // below.
        if (Tut2Page == 0)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Welcome      back!      Here      is      some      more      help      for      Level      Two!");
        if (Tut2Page == 1)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Remember      that      you      cannot       place      pistons      on      dark      cubes!");
        if (Tut2Page == 2)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "As    you      can      see,      you     have     a     limited     number     of     each     type     of     piston!");
        if (Tut2Page == 3)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "If     you     mess     up     on     placing     a     piston,    right     click     it     to     delete    it!");
        if (Tut2Page == 4)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "That's     about     it!     Pretty     Simple!    Thanks     for     playing!     More     Tutorials     Soon!");

        // On the last page the arrows lock, and ten seconds later they unlock and the tutorial ends.
        if (Tut2Page == 4)
        {
            // With the arrows locked, the page cannot change before the waits finish, yet each GUI
            // event still starts another wait.
            Limit = true;
            yield return new WaitForSeconds(10);

            // Limit is static, so it is cleared before the destroy; otherwise the arrows would
            // stay locked for any later Tutorial in the same session.
            Limit = false;

            Destroy(this);
        }

    }

    public virtual void TutorialOne()
    {

        if (GUI.Button(new Rect((Screen.width / 2 - 300), (Screen.height - 50), 50, 50), "<") && !Limit) Tut1Page--;
        if (GUI.Button(new Rect((Screen.width / 2 - -250), (Screen.height - 50), 50, 50), ">") && !Limit) Tut1Page++;

        if (Tut1Page == 0)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Welcome      to      Piston!      This      is      the      first      tutorial!");
        if (Tut1Page == 1)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "On      the      left      is      the      Piston      Select      Menu...");
        if (Tut1Page == 2)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "...here,      you      can      choose      the      pistons      you      want      to      place!");
        if (Tut1Page == 3)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "On      the      right      is      the      Rotation      Select      Menu...");
        if (Tut1Page == 4)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "there,      you      can      choose      the      rotation      of      the      piston      you      are      placing!");
        if (Tut1Page == 5)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "The      Green      Cube      is      the      start,      while      the      Red      Cube      is      the      finish!");
        // Page 6 clears the lock and page 7 sets it, so from page 7 neither arrow moves the page.
        // Page 8 appears only if Tut1Page, being public and static, is changed from outside this
        // class.
        if (Tut1Page == 6)
        {
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "The      Blue      Cubes      are      where      you      can      place      pistons!");
            Limit = false;
        }
        if (Tut1Page == 7)
        {
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Try      to      place      a      'Front'      facing      'Auto Piston'      next      to      the      green      cube");
            Limit = true;
        }
        if (Tut1Page == 8)
            GUI.Box(new Rect((Screen.width / 2 - 250), (Screen.height - 50), 500, 50), "Great!      Now      click      'Play'      and      watch      the      magic      happen!");

    }

    public virtual void OnGUI()
    {

        GUI.skin = Skin;

        // Only the method for the current stage runs. Stages 2 and 3 go through StartCoroutine
        // because they wait before destroying the component.
        if (TutorialStage == 4) TutorialFour();
        if (TutorialStage == 3) StartCoroutine(TutorialThree());
        if (TutorialStage == 2) StartCoroutine(TutorialTwo());
        if (TutorialStage == 1) TutorialOne();

    }

}
