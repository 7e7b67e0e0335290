/*
 * Plain data for one skill: picture rectangle, name, description and level.
 */
using UnityEngine;

public class SkillTemplate
{

	//Public variables
	public Rect	sPicture;
	public string	sName;
	public string	sDescription;
	public int		sLevel;

}
