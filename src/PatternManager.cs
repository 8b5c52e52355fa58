using UnityEngine;

public class PatternManager : MonoBehaviour
{
    public PlayPartsManager Instance;
    public Texture2D[] Patterns;

    public int CurrentActivePattern;

	void Start () 
	{

	}
	void Update ()
	{

	}


    /// <summary>
    /// CurrentActivePattern is the selected slot's pattern, -1 for none; clicking it again clears
    /// it. The same texture is passed as both the normal and long-dress variant.
    /// </summary>
    public void OnClickPattern(int Order, float PatternType)
    {
        CurrentActivePattern = System.Array.IndexOf(Patterns, Instance.GetActivePattern());
        if (Order == CurrentActivePattern)
        {
            RemoveTexture();
            
            CurrentActivePattern = -1;
            return;
        }
            

        CurrentActivePattern = Order;
        Instance.SettextureOnSprite(Patterns[Order],Patterns[Order], PatternType);
    }
    public void RemoveTexture()
    {
        Instance.RemoveTexture();
    }

}
