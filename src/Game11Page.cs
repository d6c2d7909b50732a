/*
 * Spawns tap targets one at a time into random empty slots under produceRegion for a timed round,
 * and recycles them through a reuse queue. SetAllPrefabs indexes the item templates by id. The
 * Playing coroutine, started in GameRoundStart, takes an id from the data model, waits, and then
 * either reuses a queued item or clones the template. RefreshElementList moves items from
 * activityItems back to displayItems. GameSettle and InitGameDataAndPnl stop the coroutine and
 * tear down what was spawned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using Random = UnityEngine.Random;


[Hotfix]
public class Game11Page:GamePageBase
{
	[HideInInspector]
	public Game11Item lastClickItem;
	public Game11CheckPointDataModel game11DataModel;
	
	public Transform prefabsParent;
	public Transform produceRegion;
	public Transform displayGroupParent;


	private bool isPlaying;

	//避免重复实例化，持有所有预制物
	private Dictionary<int, Game11Item> allPf;

	//可能会出现的物品
	private List<Game11Item> activityItems;
	
	//可以复用的物品
	private Queue<Game11Item> displayItems;

	private IEnumerator createElement;


	public Game11Page()
    {
		allPf = new Dictionary<int, Game11Item>();
		activityItems = new List<Game11Item>();
		displayItems = new Queue<Game11Item>();
	}
	
	

	public override void Init()
	{
		base.Init();
		
		createElement = Playing();
	}

	public override void InitGameDataAndPnl()
	{
		base.InitGameDataAndPnl();
		this.StopCoroutine(this.createElement);
		this.isPlaying = false;
		
		
		allPf.Clear();
		activityItems.Clear();
		displayItems.Clear();
		
		for (int i = 0; i < produceRegion.childCount; i++)
		{
			UIUtils.DestroyChildren(produceRegion.GetChild(i));
		}
		
		UIUtils.DestroyChildren(displayGroupParent);
	}
	
	public override void InitGameModel()
	{
		game11DataModel = new Game11CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
		this.gameModel = this.game11DataModel;
		SetAllPrefabs();
		this.AllInit(GameCountDownType.Time);

	}

	public override void GameRoundStart()
	{
		base.GameRoundStart();
		
		this.isPlaying = true;
		
		this.StartCoroutine(this.createElement);
	}

	public override void GameSettle(protocol.Msg_S2C msg_S2C)
	{
		this.isPlaying = false;
		StopCoroutine(this.createElement);
		base.GameSettle(msg_S2C);
		// Both live and queued items get SetDisplay, so every spawned item is handled, and the
		// queue is emptied in the process.
		for (int i = 0; i < this.activityItems.Count; i++)
		{
			this.activityItems[i].SetDisplay();
		}
		while (this.displayItems.Count > 0)
		{
			this.displayItems.Dequeue().SetDisplay();
		}
		UIUtils.DestroyChildren(displayGroupParent);
	}

	
	/// <summary>
	/// 记录当前game中可能出现的物品及其关联图片
	/// </summary>
	void SetAllPrefabs()
	{
		// Each prefab is keyed by its id; two prefabs with the same id make Add throw. The templates are
		// inactive (their Awake reads the round config), so inactive ones are included.
		var items = this.prefabsParent.GetComponentsInChildren<Game11Item>(true);
		for (int i = 0; i < items.Length; i++)
		{
			this.allPf.Add(items[i].id, items[i]);
		}
	}
	
	//循环产生新的Item
	IEnumerator Playing()
	{
		int index = 0;

		while (isPlaying)
		{
			// The cap is checked before an id is drawn, so at most maxElementCount items are live
			// at once. While the cap is reached, the loop polls once per frame.
			if (this.activityItems.Count >= game11DataModel.currentConfig.maxElementCount)
			{
				yield return GlobalVariableUtils.FrameWait;
				continue;
			}
			
			// The id is chosen before the wait, so the element that appears after refreshSpaceTime
			// is the one picked here. WaitForSecondsRealtime ignores Time.timeScale.
			index = game11DataModel.GetElement();
			
			yield return new WaitForSecondsRealtime(game11DataModel.currentConfig.refreshSpaceTime);
			
			Game11Item gi;
			if (this.displayItems.Count > 0)
			{
				gi = this.displayItems.Dequeue();
				// A reused item keeps its GameObject and is reconfigured from the template with
				// the new id.
				gi.RefreshData(this.allPf[index]);
			}
			else
			{
				gi = Instantiate(this.allPf[index]);
			}
			gi.transform.SetParent(this.GetRandomParent());
			gi.transform.localPosition = Vector3.zero;
			// Turning the object off and on makes Unity run its disable and enable callbacks
			// again, even for a reused item that was already active.
			gi.gameObject.SetActive(false);
			gi.gameObject.SetActive(true);
			
			
			this.activityItems.Add(gi);
		}
	}

	/// <summary>
	/// 获取一个随机节点父物体
	/// </summary>
	Transform GetRandomParent()
	{
		Transform tf;
		// The int overload of Random.Range excludes the upper bound, so any index from 0 to
		// childCount-1 can come up. An occupied slot triggers another draw, so each item gets a
		// slot of its own.
		tf = this.produceRegion.GetChild(Random.Range(0, this.produceRegion.childCount));
		if (tf.childCount > 0)
		{
			return this.GetRandomParent();
		}
	
		return tf;
	}

	/// <summary>
	/// Once queued, the item can be reused by Playing and no longer counts toward maxElementCount.
	/// </summary>
	public void RefreshElementList(Game11Item gi)
	{
		this.displayItems.Enqueue(gi);
		this.activityItems.Remove(gi);
	}
	

	public override void HelpResponse(protocol.Msg_S2C msg)
	{
		base.HelpResponse(msg);
		if(msg.gameUseHelp_S2C.isSuccess)
		{
			// The loop walks backwards because RefreshElementList removes the current entry from
			// activityItems, which would shift later indices in a forward loop.
			for (var i = this.activityItems.Count -1; i >= 0; i--)
			{
				// An item already resolved by a tap or a miss leaves through its own animation.
				if (this.activityItems[i].isWillDisplay)
				{
					continue;
				}
				// Scoring items are resolved as right answers; non-scoring ones are hidden and
				// returned to the pool at once.
				if (this.activityItems[i].score > 0)
				{
					this.activityItems[i].Invalid(protocol.ActionResultEnum.RIGHT);
				}
				else
				{
					this.activityItems[i].gameObject.SetActive(false);
					this.RefreshElementList(this.activityItems[i]);
				}
			}
		}
	}
}
