/*
 * Records level objects of eleven kinds in static lists so that everything added after a
 * checkpoint can be reset and forgotten. Objects register through the Add overloads. Mark saves
 * each list's current count as that list's checkpoint index. Restore calls Restore() on every
 * entry at or past its list's index and then trims the lists back to those indices, so entries
 * added before Mark stay registered and are not reset. Restart sets every index to zero, so the
 * next Restore resets and clears everything.
 */
using System.Collections.Generic;
using UnityEngine;

public class RestoreManager : MonoBehaviour
{
	/// <summary>
	/// Each list only grows through Add and only shrinks through Remove. Because the lists are
	/// static, they persist across calls on any instance of this component.
	/// </summary>
	private static List<BreakScript> breakObjects = new List<BreakScript>();

	private static List<ItemCoin> itemCoins = new List<ItemCoin>();

	private static List<ItemTime> itemTimes = new List<ItemTime>();

	private static List<ItemSpeed> itemSpeeds = new List<ItemSpeed>();

	private static List<ItemCrystal> itemCrystals = new List<ItemCrystal>();

	private static List<ItemBoom> itemBooms = new List<ItemBoom>();

	private static List<ItemEnergy> itemEnergies = new List<ItemEnergy>();

	private static List<TrapIce> trapIces = new List<TrapIce>();

	private static List<DynamicMove> dynamicMoves = new List<DynamicMove>();

	private static List<CarMove> carMoves = new List<CarMove>();

	private static List<FallObj> fallObjs = new List<FallObj>();

	/// <summary>
	/// Checkpoint indices, one per list. Entries below the index were added before the last Mark
	/// and are left alone by Restore and Remove.
	/// </summary>
	private static int breakObjectsID;

	private static int itemCoinsID;

	private static int itemTimesID;

	private static int itemSpeedID;

	private static int itemCrystalID;

	private static int itemBoomID;

	private static int itemEnergyID;

	private static int trapIceID;

	private static int dynamicMoveID;

	private static int carMoveID;

	private static int fallObjID;

	/// <summary>
	/// Only the indices change here; the lists keep their entries until the next Restore or Remove,
	/// which then acts on every entry.
	/// </summary>
	public static void Restart()
	{
		breakObjectsID = 0;
		itemCoinsID = 0;
		itemTimesID = 0;
		itemSpeedID = 0;
		itemCrystalID = 0;
		itemBoomID = 0;
		itemEnergyID = 0;
		trapIceID = 0;
		dynamicMoveID = 0;
		carMoveID = 0;
		fallObjID = 0;
	}

	/// <summary>
	/// Duplicates are not checked, so an object added twice gets Restore() called twice.
	/// </summary>
	public static void Add(BreakScript obj)
	{
		breakObjects.Add(obj);
	}

	public static void Add(ItemCoin obj)
	{
		itemCoins.Add(obj);
	}

	public static void Add(ItemTime obj)
	{
		itemTimes.Add(obj);
	}

	public static void Add(ItemSpeed obj)
	{
		itemSpeeds.Add(obj);
	}

	public static void Add(ItemCrystal obj)
	{
		itemCrystals.Add(obj);
	}

	public static void Add(ItemBoom obj)
	{
		itemBooms.Add(obj);
	}

	public static void Add(ItemEnergy obj)
	{
		itemEnergies.Add(obj);
	}

	public static void Add(TrapIce obj)
	{
		trapIces.Add(obj);
	}

	public static void Add(DynamicMove obj)
	{
		dynamicMoves.Add(obj);
	}

	public static void Add(CarMove obj)
	{
		carMoves.Add(obj);
	}

	public static void Add(FallObj obj)
	{
		fallObjs.Add(obj);
	}

	public static void Restore()
	{
		// Every loop starts at its checkpoint index. If the index is at or beyond the count, the
		// loop does nothing.
		for (int i = breakObjectsID; i < breakObjects.Count; i++)
		{
			breakObjects[i].Restore();
		}
		for (int i = itemCoinsID; i < itemCoins.Count; i++)
		{
			itemCoins[i].Restore();
		}
		for (int i = itemTimesID; i < itemTimes.Count; i++)
		{
			itemTimes[i].Restore();
		}
		for (int i = itemSpeedID; i < itemSpeeds.Count; i++)
		{
			itemSpeeds[i].Restore();
		}
		for (int i = itemCrystalID; i < itemCrystals.Count; i++)
		{
			itemCrystals[i].Restore();
		}
		for (int i = itemBoomID; i < itemBooms.Count; i++)
		{
			itemBooms[i].Restore();
		}
		for (int i = itemEnergyID; i < itemEnergies.Count; i++)
		{
			itemEnergies[i].Restore();
		}
		for (int i = trapIceID; i < trapIces.Count; i++)
		{
			trapIces[i].Restore();
		}
		for (int i = dynamicMoveID; i < dynamicMoves.Count; i++)
		{
			dynamicMoves[i].Restore();
		}
		for (int i = carMoveID; i < carMoves.Count; i++)
		{
			carMoves[i].Restore();
		}
		for (int i = fallObjID; i < fallObjs.Count; i++)
		{
			fallObjs[i].Restore();
		}
		// This must run after the loops. Trimming first would drop the entries that need
		// resetting.
		Remove();
	}

	/// <summary>
	/// For example, if 5 coins are registered when Mark runs, itemCoinsID becomes 5. Three later
	/// coins sit at indices 5 to 7, and these are the only coins Restore resets.
	/// </summary>
	public static void Mark()
	{
		breakObjectsID = breakObjects.Count;
		itemCoinsID = itemCoins.Count;
		itemTimesID = itemTimes.Count;
		itemSpeedID = itemSpeeds.Count;
		itemCrystalID = itemCrystals.Count;
		itemBoomID = itemBooms.Count;
		itemEnergyID = itemEnergies.Count;
		trapIceID = trapIces.Count;
		dynamicMoveID = dynamicMoves.Count;
		carMoveID = carMoves.Count;
		fallObjID = fallObjs.Count;
	}

	/// <summary>
	/// Every list is cut back to its checkpoint index. This can be called on its own to forget
	/// post-checkpoint objects without resetting them.
	/// </summary>
	public static void Remove()
	{
		// An index of zero means no checkpoint entries remain, so the whole list is cleared.
		if (breakObjectsID == 0)
		{
			breakObjects.Clear();
		}
		else if (breakObjectsID < breakObjects.Count)
		{
			// Continuing the coin example, with a count of 8 and an index of 5, RemoveRange(5, 3)
			// leaves the five objects from before the checkpoint. When the index is not below the
			// count, the list is left unchanged.
			breakObjects.RemoveRange(breakObjectsID, breakObjects.Count - breakObjectsID);
		}
		if (itemCoinsID == 0)
		{
			itemCoins.Clear();
		}
		else if (itemCoinsID < itemCoins.Count)
		{
			itemCoins.RemoveRange(itemCoinsID, itemCoins.Count - itemCoinsID);
		}
		if (itemTimesID == 0)
		{
			itemTimes.Clear();
		}
		else if (itemTimesID < itemTimes.Count)
		{
			itemTimes.RemoveRange(itemTimesID, itemTimes.Count - itemTimesID);
		}
		if (itemSpeedID == 0)
		{
			itemSpeeds.Clear();
		}
		else if (itemSpeedID < itemSpeeds.Count)
		{
			itemSpeeds.RemoveRange(itemSpeedID, itemSpeeds.Count - itemSpeedID);
		}
		if (itemCrystalID == 0)
		{
			itemCrystals.Clear();
		}
		else if (itemCrystalID < itemCrystals.Count)
		{
			itemCrystals.RemoveRange(itemCrystalID, itemCrystals.Count - itemCrystalID);
		}
		if (itemBoomID == 0)
		{
			itemBooms.Clear();
		}
		else if (itemBoomID < itemBooms.Count)
		{
			itemBooms.RemoveRange(itemBoomID, itemBooms.Count - itemBoomID);
		}
		if (itemEnergyID == 0)
		{
			itemEnergies.Clear();
		}
		else if (itemEnergyID < itemEnergies.Count)
		{
			itemEnergies.RemoveRange(itemEnergyID, itemEnergies.Count - itemEnergyID);
		}
		if (trapIceID == 0)
		{
			trapIces.Clear();
		}
		else if (trapIceID < trapIces.Count)
		{
			trapIces.RemoveRange(trapIceID, trapIces.Count - trapIceID);
		}
		if (dynamicMoveID == 0)
		{
			dynamicMoves.Clear();
		}
		else if (dynamicMoveID < dynamicMoves.Count)
		{
			dynamicMoves.RemoveRange(dynamicMoveID, dynamicMoves.Count - dynamicMoveID);
		}
		if (carMoveID == 0)
		{
			carMoves.Clear();
		}
		else if (carMoveID < carMoves.Count)
		{
			carMoves.RemoveRange(carMoveID, carMoves.Count - carMoveID);
		}
		if (fallObjID == 0)
		{
			fallObjs.Clear();
		}
		else if (fallObjID < fallObjs.Count)
		{
			fallObjs.RemoveRange(fallObjID, fallObjs.Count - fallObjID);
		}
	}
}
