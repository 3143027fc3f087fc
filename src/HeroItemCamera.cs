/*
 * Renders the attached Camera into its own 256x256 RenderTexture with 24-bit depth, created in
 * Start and destroyed in OnDestroy.
 */
using UnityEngine;

public class HeroItemCamera : MonoBehaviour
{
    public RenderTexture m_pRenderTexture;
    public ESpeciesType m_eSpeciesType;

    private void Start()
    {
        m_pRenderTexture = new RenderTexture(256, 256, 24);
        GetComponent<Camera>().targetTexture = m_pRenderTexture;
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
        Destroy(m_pRenderTexture);
    }
}
