/*
 * Swaps the background, both walls, the shade image and the best-distance image to one skin at
 * once. BGInitialize asks DateCacheManager for the index of the stored background choice. It uses
 * that one index in four parallel sprite lists, so every list needs an entry at it. The two walls
 * share the same sprite.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BackGroundManager : MonoBehaviour
{
    public static BackGroundManager instance;
    
    public Image _shade;
    public Image _bestDistance;
    public SpriteRenderer backGround;
    public List<Sprite> bgSkins;
    public SpriteRenderer leftWall;
    public SpriteRenderer rightWall;
    public List<Sprite> wallSkins;
    public List<Sprite> shadeSkins;
    public List<Sprite> bestSkins;
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public bool BGInitialize()
    {
        int index = DateCacheManager.instance.GetSkinType(DateCacheManager.instance._backgroundSkin);
        _shade.sprite=shadeSkins[index];
        _bestDistance.sprite=bestSkins[index];
        backGround.sprite=bgSkins[index];
        leftWall.sprite = wallSkins[index];
        rightWall.sprite  = wallSkins[index];
        return true;
    }
}
