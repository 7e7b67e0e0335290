/*
 * Tracks a unit's current and maximum health and shows their ratio on a progress bar cloned from a
 * prefab in Awake. StartHealth must run before the other methods: it sets both values, finds the
 * bar, its renderers and level label when none was assigned, points the bar's HealthBar at this
 * transform and draws the first value. SetDamage and SetHp redraw the bar afterwards, and
 * HideHealthBar and ShowHealthBar toggle its renderers and dead flag.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
	public UIProgressBar healthBar;
	public UIButton levelLabel;
	public float MaxHealth;
	float CurrentHealth;
	float barValue;
	public Transform mapX;
	
	public GameObject healthBarPrefab;
	public Renderer[] barRenderer;
	
	// Use this for initialization
	void Awake () 
	{
		if(healthBarPrefab != null)
		{
			// Replaces the asset reference with its clone, so StartHealth reads the bar from the
			// instance.
			healthBarPrefab = (GameObject)Instantiate(healthBarPrefab);
		}
	}
	
	public void StartHealth(float hpMax)
	{
		
		MaxHealth = hpMax;
		CurrentHealth = hpMax;
		
		// With a bar already assigned this block is skipped and the existing bar, renderers and
		// label are used.
		if(healthBar == null && healthBarPrefab != null)
		{
			ConstantRotation map = GetComponentInChildren<ConstantRotation>();

			if(map != null)
			{
		        mapX = map.transform;
					
				if(gameObject.tag == "Hero")
				{
					// Heroes get their ConstantRotation child scaled to 15 on every axis.
					mapX.localScale = new Vector3(15, 15, 15);
				}
			
			}
			
			healthBar = healthBarPrefab.GetComponent<UIProgressBar>();
			
			barRenderer = healthBar.transform.GetComponentsInChildren<Renderer>();
			
			if(healthBar.transform.Find("LevelBG") != null)
			{
				levelLabel = healthBar.transform.Find("LevelBG").GetComponent<UIButton>();
			}
		}
		
		healthBar.GetComponent<HealthBar>().MyParent = transform;
		
		healthBar.SendMessage ("AwakeHealth", SendMessageOptions.DontRequireReceiver);
		
		UpdateHealthBar();
	
	}

	public void UpdateLevel (int level) 
	{
		if(levelLabel != null)
		{
			levelLabel.Text = "" + level;
		}
	}
	
	public void SetDamage(float damage)
	{
		
		CurrentHealth -= damage;

		UpdateHealthBar();
		
	}
	
	public void SetHp(float hp)
	{
		
		CurrentHealth = hp;

		UpdateHealthBar();
		
	}
	
	void UpdateHealthBar()
	{
		// For example, 30 of 120 health gives 0.25; damage is not clamped, so health below zero
		// yields a negative value.
		barValue = (CurrentHealth/MaxHealth);
		
		healthBar.Value = barValue;
	}
	
	public void HideHealthBar()
	{
		healthBar.GetComponent<HealthBar>().dead = true;
		
		// Only the first renderer is checked, standing for the state of the whole set.
		if(barRenderer[0].enabled == true)
		{
			foreach(Renderer rend in barRenderer)
			{
				rend.enabled = false;
			}
		}
	}
	
	public void ShowHealthBar()
	{
		healthBar.GetComponent<HealthBar>().dead = false;
		
		if(barRenderer[0].enabled == false)
		{
			foreach(Renderer rend in barRenderer)
			{
				rend.enabled = true;
			}
		}
	}
}
