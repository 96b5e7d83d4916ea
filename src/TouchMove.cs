/*
 * Vertical drag scrolling for a camera used as a scroll view, run by a two-state machine.
 * Moving_State follows drags with mouse button 0 inside a screen band, coasts to a stop on release
 * and eases back when the camera ends up past its limits. Stop_State waits 0.1 s and switches back
 * to Moving_State, whose Enter resets the momentum. StateSet lets other code switch states, and
 * drags are ignored while TempValue.staticShopView is true.
 */
using UnityEngine;

public class TouchMove : MonoBehaviour {

    public StateMachine<TouchMove> m_pStateMachine;
    public Camera ScrollView;

    /// <summary>
    /// Horizontal drag bounds in pixels measured from the screen centre; viewLimit is the lowest y
    /// the camera may rest at after release.
    /// </summary>
    public float viewMin;
    public float viewMax;
    public float viewLimit = -22f;
	// Use this for initialization
	void Start () {
        // Every TouchMove starts its camera at the same fixed point, at -20, the top resting y
        // used below.
        ScrollView.transform.position = new Vector3(-5,-20,-120);
        m_pStateMachine = new StateMachine<TouchMove>(this);
        m_pStateMachine.SetCurrentState(Moving_State.Instance());
	}


	// Update is called once per frame
	void Update () {
        m_pStateMachine.SMUpdate();
	}
    public void StateSet(bool isMoving)
    { 
        if(isMoving)
            m_pStateMachine.ChangeState(Moving_State.Instance());
        else
            m_pStateMachine.ChangeState(Stop_State.Instance());
    }
    public StateMachine<TouchMove> GetFSM()
    {
        return m_pStateMachine;
    }
    /// <summary>
    /// Singleton state; its fields hold what the most recent Enter copied, from whichever TouchMove
    /// entered last.
    /// </summary>
    public class Moving_State : State<TouchMove>
    {
        private static Moving_State instance;
        public static Moving_State Instance()
        {
            if (null == instance)
            {
                instance = new Moving_State();
            }
            return instance;
        }

        private Camera ScrollView;
        public float viewlimit = -22f;
        /// <summary>
        /// Running velocity for SmoothDamp, carried across frames by ref.
        /// </summary>
        public float yVelocity = 0.0F;
        public float smoothTime = 0.20f;
        private float viewMin;
        private float viewMax;

        private float touchDeltaPositionY;
        /// <summary>
        /// Signed scroll speed: negative moves the camera down, positive moves it up.
        /// </summary>
        private float maxY;
        private float targetY;
        private float newPositionY;
        private float oldPositionY;

        public override void Enter(TouchMove Entity)
        {
            ScrollView = Entity.ScrollView;
            viewlimit = Entity.viewLimit;
            maxY = 0;
            targetY = 0;
            viewMax = Entity.viewMax;
            viewMin = Entity.viewMin;
        }

        public override void Execute(TouchMove Entity)
        {
            if (!TempValue.staticShopView)
            {
                // 没有在显示界面上再滑动才有效果，滑动虚拟按钮背后的界面。
                movebegin();
            }


        }

        public override void Exit(TouchMove Entity)
        {

        }
        public void movebegin()
        {
            if (Input.GetMouseButtonDown(0))
            {
                oldPositionY = Input.mousePosition.y;
            }
            // A drag counts only when x, measured from the screen centre, is within [viewMin,
            // viewMax] and y is between 50 and 470 pixels.
            if (Input.GetMouseButton(0))
            {
                //如果没有滑到范围外
                if ((Input.mousePosition.x - Screen.width * 0.5f) >= viewMin) {
                    if ((Input.mousePosition.x - Screen.width * 0.5f) <= viewMax)
                    {
                        if (Input.mousePosition.y >= 50 && Input.mousePosition.y <= 470)
                        {  
                            float tempDeltaY = Input.mousePosition.y - oldPositionY;
                            oldPositionY = Input.mousePosition.y;
                            touchDeltaPositionY = tempDeltaY;
                            
                            // Keeps the larger of the old speed and this frame's movement, then
                            // turns it negative when the finger moves up. For example, old 10 and
                            // a 4-pixel downward move keep 10, while old -10 and a 4-pixel upward
                            // move give -4.
                            maxY = Mathf.Max(maxY, Mathf.Abs(touchDeltaPositionY));
                            if (touchDeltaPositionY > 0)
                            {
                                maxY = -maxY;
                            }
                            // Between -65 and -19 the camera follows freely; at or past either
                            // edge, only moves back toward the range are applied.
                            if (ScrollView.transform.position.y >= (-65) && ScrollView.transform.position.y <= (-19))
                            {
                                ScrollView.transform.Translate(0, (maxY * Time.deltaTime * 0.3f), 0);
                            }
                            if (ScrollView.transform.position.y >= -19)
                            {
                                if (maxY < 0)
                                {
                                    ScrollView.transform.Translate(0, (maxY * Time.deltaTime * 0.3f), 0);
                                }
                                else
                                {
                                    ScrollView.transform.Translate(0, 0, 0);
                                }
                            }
                            if (ScrollView.transform.position.y <= (-65))
                            {
                                if (maxY > 0)
                                {
                                    ScrollView.transform.Translate(0, (maxY * Time.deltaTime * 0.3f), 0);
                                }
                                else
                                {
                                    ScrollView.transform.Translate(0, 0, 0);
                                }
                            }
                        }
                    }
                }
            }
            else
            {

                // After release inside [viewlimit, -20], the speed decays by 0.5 per frame so the
                // list coasts to a stop; a speed of 10 takes 20 frames.
                if (ScrollView.transform.position.y >= viewlimit && ScrollView.transform.position.y <= (-20)) {
                    if (!Mathf.Approximately(maxY, 0))
                    {
                        maxY = Mathf.MoveTowards(maxY, 0, 0.5f); 
                    }
                    ScrollView.transform.Translate(0, (maxY * Time.deltaTime * 0.3f), 0);
                } else {
                    // Outside that range, momentum is dropped and the camera eases toward -20 or
                    // viewlimit, whichever edge it passed. It moves at most 5 units per second,
                    // with 0.2 s smoothing.
                    maxY = 0;

                    //设置几个y位置的值
                    targetY = ScrollView.transform.position.y;
                    if (ScrollView.transform.position.y > (-20))
                    {
                        targetY = -20;
                    }
                    if (ScrollView.transform.position.y < viewlimit)
                    {
                        targetY = viewlimit;
                    }
                    //用平滑数值计算公式获取新的位置
                    newPositionY = Mathf.SmoothDamp(ScrollView.transform.position.y, targetY, ref yVelocity, smoothTime, 5f);
                    //把相机新的位置移到滑动前虚拟按钮的旁边   
                    ScrollView.transform.position = new Vector3(-5, newPositionY, ScrollView.transform.position.z);
                }
            }
        }
    }

    /// <summary>
    /// Short pause state that other code enters to halt scrolling. After 0.1 s it returns to
    /// Moving_State, which reruns Enter and clears maxY and targetY.
    /// </summary>
    public class Stop_State : State<TouchMove>
    {
        private static Stop_State instance;
        public static Stop_State Instance()
        {
            if (null == instance)
            {
                instance = new Stop_State();
            }
            return instance;
        }
        float enterTime;
        public override void Enter(TouchMove Entity)
        {
            enterTime = Time.time;
        }
        public override void Execute(TouchMove Entity)
        {
            if (Time.time - enterTime >= 0.1f)
            {
                Entity.StateSet(true);
            }
        }
        public override void Exit(TouchMove Entity)
        {

        }
    }
   
}
