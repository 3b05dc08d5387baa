/*
 * Copies an Inspector-set sorting layer name and order onto the object's Renderer, ParticleSystem
 * renderer and TrailRenderer so they draw in the intended order among sprites and UI.
 */
using UnityEngine;

/// <summary>
/// Awake also runs in the editor, so the sorting shows without entering Play mode. It is applied
/// only in Awake, so later field edits need the object reloaded.
/// </summary>
[ExecuteInEditMode]
public class SortingScript : MonoBehaviour {
    public string sortingLayerName;
    public int sortingOrder;

    private Renderer _renderer;
    private ParticleSystem _particleSystem;
    private TrailRenderer _trailRenderer;

    void Awake()
    {
        _renderer = GetComponent<Renderer>();
        _particleSystem = GetComponent<ParticleSystem>();
        _trailRenderer = GetComponent<TrailRenderer>();

        //manage _renderer type normal _renderer or particleSystem _renderer
        if (_renderer != null)
        {
            _renderer.sortingLayerName = sortingLayerName;
            _renderer.sortingOrder = sortingOrder;
        }

        if (_particleSystem != null)
        {
            // A particle system draws through a Renderer component on the same object, and the
            // sorting has to be set there.
            _particleSystem.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
            _particleSystem.GetComponent<Renderer>().sortingOrder = sortingOrder;
        }

        if (_trailRenderer != null)
        {
            _trailRenderer.sortingLayerName = sortingLayerName;
            _trailRenderer.sortingOrder = sortingOrder;
        }
            
    }
}
