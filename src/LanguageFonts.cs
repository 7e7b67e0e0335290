using System;
using UnityEngine;

/// <summary>
/// One language's fonts for each FontSelector style. Each array is indexed by screen height
/// (see FontManager.SwitchFont) and needs four entries.
/// </summary>
[Serializable]
public class LanguageFonts
{
	public TextAsset[] descFontAsset;
	public Material[] descFontMaterial;
	public TextAsset[] titleFontAsset;
	public Material[] titleFontMaterial;
	public TextAsset[] popUpFontAsset;
	public Material[] popUpFontMaterial;
	public TextAsset[] popUpTitleFontAsset;
	public Material[] popUpTitleFontMaterial;
	public TextAsset[] achievFontAsset;
	public Material[] achievFontMaterial;
	public TextAsset[] loadingFontAsset;
	public Material[] loadingFontMaterial;
	public TextAsset[] feedbackFontAsset;
	public Material[] feedbackFontMaterial;
	public TextAsset[] buttonFontAsset;
	public Material[] buttonFontMaterial;
}
