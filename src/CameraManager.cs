/*
 * Keeps a static handle to the last awakened instance so other code can reach it. Start, which
 * runs after every Awake, turns on multitouch, caches this object's Skybox and AudioSource, and
 * applies the shared volume. MouseWorldPoint maps the cursor to a world point through the main
 * camera. The two input helpers set m_fPlayerMove to 2 when the left mouse button drags or a
 * single touch moves.
 */
using UnityEngine;  

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class CameraManager : MonoBehaviour 
{  
    public float m_fXMargin = 0.1f;
    public float m_fYMargin = 0.1f;
    public float m_fXSmooth = 1.5f;
    public float m_fYSmooth = 1f;
    Vector2 m_pMaxXAndY = new Vector2(504.6f, 500.97f);
    Vector2 m_pMinXAndY = new Vector2(-504.6f, -500.97f);
    [HideInInspector] Vector2 m_vCameraSizeLeftDown;
    Vector2 m_vCameraSizeRightUp;
    [HideInInspector] public Vector2 m_vLeftDown;
    [HideInInspector] public Vector2 m_vRightUp;
    public static CameraManager m_pCameraManager;

    public Transform m_pCells;
    [HideInInspector] Vector2 m_vScreenPos = new Vector2();

    Skybox m_pSkyBox = null;
    public AudioSource m_pAudioSource = null;
    /// <summary>
    /// Static, so one volume is shared by every instance and outlives any single one.
    /// </summary>
    public static float m_fPersistentAudioVolume = 0.1f;

    float m_fDistance = 55;
    public float m_fDamping = 2.0f;

    [HideInInspector] public float m_fCameraFix = 4.0f;
    float m_fPlayerMove = 0.0f;

    void Awake()
    {
        m_pCameraManager = this;
    }     
    
    void Start()
    {
        Input.multiTouchEnabled = true;
        m_pSkyBox = GetComponent<Skybox>();
        m_pAudioSource = GetComponent<AudioSource>();
        m_pCameraManager.m_pAudioSource.volume = m_fPersistentAudioVolume;
    }

    public static Vector3 MouseWorldPoint() 
    {  
        Vector3 v = Input.mousePosition;  
        // ScreenToWorldPoint reads z as a distance in front of the camera; with a perspective
        // camera, a z of 0 would return the camera's own position.
        v.z = 10;  
        return Camera.main.ScreenToWorldPoint(v);  
    }

    void LateUpdate()  
    {  
    }  

    void Update()
    {
    }

    void DesktopInput()
    {
      float h = Input.GetAxis("Mouse X");
      float v = Input.GetAxis("Mouse Y");
      
      if (h != 0.0f || v != 0.0f)
      {
        if (Input.GetMouseButton(0))
        {
          m_fPlayerMove = 2.0f;
        }
      }
    }

    void MobileInput()
    {
      if(Input.touchCount <= 0)
        return;

      if (Input.touchCount == 1)
      {
        if (Input.touches[0].phase == TouchPhase.Began)
        {
          m_vScreenPos = Input.touches[0].position;
        }
        else if (Input.touches[0].phase == TouchPhase.Moved)
        {
          m_fPlayerMove = 2.0f;
        }
      }
    }
}  
