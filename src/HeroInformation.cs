/*
 * Fills a scroll list with hero cards built from the HeroStats array and applies the results of
 * buying one hero or all heroes. Awake filters heroes by store build, picks the next locked hero
 * to feature by stepping a saved index down, then creates a card per hero, an end item and,
 * outside Amazon builds, a Pill Bug unlock card. Unlockbillbug and UnlockAllHeroes start a store
 * purchase, while PillbugUnlocked and AllHeroesUnlocked apply a finished one at most once, guarded
 * by saved flags. heroStatsList is filled and cleared within Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroInformation : MonoBehaviour
{
	public GameObject heroTemplate;
	public GameObject lastItem;
	private UIScrollList scrollList;
	
	public List<HeroStats> heroStatsList;
	public HeroStats[] heroStatsArray;
	
	public bool enableUnlockAllHeroes;
	public GameObject unlockAllHeroesTemplate;
	public GameObject pillbugUnlockCard;
	
	private UnlockHeroesTemplate unlockTemplate;
	private HeroSelectionTemplate pillbugTemplate;
	
	private IUIListObject pillbugUIListObject;
	
	private void Awake()
	{
		heroStatsList = new List<HeroStats>();
		
		scrollList = GetComponent<UIScrollList>();
		// Passed as the position argument for trial-offer cards; it becomes 1 once the unlock-all
		// card has been created first.
		int template = 0;
		
		// Set when the all-heroes purchase is already saved, so the loop below marks each listed
		// hero playable.
		bool checkList = false;
			
		if(Constants.VERSION != Constants.VERSIONS.AMAZON && enableUnlockAllHeroes)
		{
			if(Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) == 0)
			{
				
				IUIListObject tempUIListObject = scrollList.CreateItem(unlockAllHeroesTemplate);
				unlockTemplate = tempUIListObject.gameObject.GetComponent<UnlockHeroesTemplate>();
				
				// The card exists in the list but stays inactive while
				// IAPManager.instance.unlocked is false.
				if(!IAPManager.instance.unlocked)
				{
				
					unlockTemplate.gameObject.SetActive(false);
			
				}
			
				template = 1;
			
			}
			else//If player bought already all heroes they soon will have access to this list, must check for trial and gold heroes
			{
				checkList = true;
			}
		}
		
		int tempHeroStatsArrayLenght = heroStatsArray.Length;
		for(int i = 0; i < tempHeroStatsArrayLenght; i++)
		{
			HeroStats stat = heroStatsArray[i];
			
			// AutoID is the index in the full array, not in the filtered list.
			stat.AutoID = i;
			
			if(((Constants.VERSION == Constants.VERSIONS.PLAYSTORE ||
				Constants.VERSION == Constants.VERSIONS.ALL) &&
				(stat.playable || stat.crystals > 0 || stat.gold > 0)) ||
					(Constants.VERSION == Constants.VERSIONS.AMAZON &&
						(stat.playable || stat.premiumGold > 0)))
			{
				
				heroStatsList.Add(stat);
				
				// Any nonzero crystal price is overwritten with 250.
				if(stat.crystals != 0)
				{
					stat.crystals = 250;
				}
				
				if(enableUnlockAllHeroes && checkList)
				{
					stat.playable = true;
				}
			}
		}
		
		// A saved 0 counts as unset and restarts at the last list index; otherwise the index drops
		// by one per Awake. With 10 listed heroes, a stored 0 becomes 9, and a stored 9 becomes 8.
		if(Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO) == 0)
		{
			Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, heroStatsList.Count-1);
		}
		else
		{
			Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO)-1);
		}
		
		int lastFeturedHero = Profile.instance.RestoreInt(SaveKey.LAST_FEATURED_HERO);
		
		bool isThereNewHero = false;
		
		// Searches downward for a hero that is not playable, not coming soon and not saved as
		// unlocked, and saves the first match as featured.
		for(int i = lastFeturedHero; i >= 0; i--)
		{
			if(!heroStatsList[i].playable && !heroStatsList[i].comingSoon && Profile.instance.RestoreInt(heroStatsList[i].sName + SaveKey.HERO_UNLOCKED) == 0)
			{
				isThereNewHero = true;
				Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, i);
				break;
			}
		}
		
		if(!isThereNewHero)
		{
			// If nothing was found, wraps to the top and searches down to just above the start
			// index; with no match at all the decremented index stays saved.
			for(int i = heroStatsList.Count-1; i > lastFeturedHero; i--)
			{
				if(!heroStatsList[i].playable && !heroStatsList[i].comingSoon && Profile.instance.RestoreInt(heroStatsList[i].sName + SaveKey.HERO_UNLOCKED) == 0)
				{
					isThereNewHero = true;
					Profile.instance.Save(SaveKey.LAST_FEATURED_HERO, i);
					break;
				}
			}
		}
		
		bool comingSoonHeroes = false;
			
		foreach(HeroStats heroStats in heroStatsList)
		{
			// i is the position in the filtered list, not the array index stored in AutoID.
			int i = heroStatsList.IndexOf(heroStats);
			if(((Constants.VERSION == Constants.VERSIONS.PLAYSTORE || 
				Constants.VERSION == Constants.VERSIONS.ALL) && 
					(heroStats.crystals != 0 || heroStats.gold != 0 || heroStats.playable || heroStats.comingSoon)) || 
					(Constants.VERSION == Constants.VERSIONS.AMAZON && 
						(heroStats.premiumGold != 0 || heroStats.playable || heroStats.comingSoon)))
			{
				IUIListObject tempUIListObject;
				if(Profile.instance.RestoreInt(heroStats.sName + "_trialOffer") == 1)
				{
					tempUIListObject = scrollList.CreateItem(heroTemplate, template);
				}
				else
				{
					tempUIListObject = scrollList.CreateItem(heroTemplate);
				}
				
				if(heroStats.sName == "Pill Bug")
				{
					pillbugTemplate = tempUIListObject.gameObject.GetComponent<HeroSelectionTemplate>();
				}

				tempUIListObject.gameObject.GetComponent<HeroSelectionTemplate>().SetTemplate(heroStats, i, comingSoonHeroes);
				comingSoonHeroes = false;
			}
		}
		
		scrollList.CreateItem(lastItem);
		
		if(Constants.VERSION != Constants.VERSIONS.AMAZON)
		{
			if(Profile.instance.RestoreInt("Pill Bug" + SaveKey.HERO_UNLOCKED) != 1)
			{
				pillbugUIListObject = scrollList.CreateItem(pillbugUnlockCard, 1);
				
				if(!IAPManager.instance.unlocked)
				{
					pillbugUIListObject.gameObject.SetActive(false);
				}
			}
		}
		
		// Cards are read back later through HeroSelectionTemplate.GetStats, not through this list.
		heroStatsList.Clear();
		
	}
	
	private void UpdatePriceAllHeroes () // called on IAP callback to update price text
	{
        if (unlockTemplate != null)
        {
            unlockTemplate.UpdatePrice();
        }
    }
    
    private void UpdatePillbugPrice () // called on IAP callback to update price text
	{
        if (pillbugUIListObject != null)
        {
            pillbugUIListObject.gameObject.GetComponent<UnlockHeroesTemplate>().UpdatePrice();
        }
    }

	
	private void Unlockbillbug()
	{
		
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		IAPManager.instance.BuyNonConsumableProduct("lh_unlock_pillbug");
		
	}
	
	
	private void PillbugUnlocked()
	{
		// The saved flag turns a repeated callback into a no-op, so the 100 crystals are granted
		// once.
		if(Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_SINGLE_HERO) == 1)
		{
			return;
		}
		
		Profile.instance.Save(SaveKey.UNLOCKED_IAP_SINGLE_HERO, 1);
		Profile.instance.AddCrystals(100);
		
		if(!pillbugTemplate.GetStats().playable)
		{
			pillbugTemplate.buttonState.ChangeState(GUIButtonState.State.Selected);
			pillbugTemplate.buttonState.SaveBoughtHero();
			pillbugTemplate.SetPlayable();
		}
		
		RemovePillbugCard();
	}
	
	private void RemovePillbugCard()
	{
		if(pillbugUIListObject != null)
		{
			scrollList.RemoveItem(pillbugUIListObject, true);
		}
	}
    
    private void UnlockAllHeroes()
	{
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		IAPManager.instance.BuyNonConsumableProduct("lh_unlock_heroes");
		
	}
	
	private void ShowNotification()
	{
	}
	
	private void AllHeroesUnlocked()
	{
		if(Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) == 1)
		{
			return;
		}

		Profile.instance.Save(SaveKey.UNLOCKED_IAP_ALL_HEROES, 1);
		
		// Stops before the last item, and items without a HeroSelectionTemplate are passed over.
		for(int i = 0; i < scrollList.Count-1; i++)
		{
			GameObject temp = scrollList.GetItem(i).gameObject;
			
			if(temp.GetComponent<HeroSelectionTemplate>() != null)
			{
				HeroSelectionTemplate tempHero = temp.GetComponent<HeroSelectionTemplate>();
				
				// A hero with a positive trial counter gets -1 saved and is made bought; the
				// playable check below covers the other locked heroes.
				if(Profile.instance.RestoreInt(tempHero.GetStats().sName + "_trial") > 0)
				{
					Profile.instance.Save(tempHero.GetStats().sName + "_trial", -1);
					
					tempHero.buttonState.ChangeState(GUIButtonState.State.Selected);
					tempHero.buttonState.SaveBoughtHero();
					tempHero.SetPlayable();
				}
				
				if(!tempHero.GetStats().playable)
				{
					tempHero.buttonState.ChangeState(GUIButtonState.State.Selected);
					tempHero.buttonState.SaveBoughtHero();
					
					tempHero.SetPlayable();
				}
			}
		}
		
		RemovePillbugCard();
		
		// Item 0 is taken to be the unlock-all card, created first in Awake.
		scrollList.RemoveItem(scrollList.GetItem(0), true);
		
		// Guarded by the flag checked above, these 300 crystals are granted once.
		Profile.instance.AddCrystals(300);
	}

}
