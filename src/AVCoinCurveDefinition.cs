/*
 * Plain data record describing one coin curve and its coin-count range.
 */
using UnityEngine;

public class AVCoinCurveDefinition
{
    public CoinCurveGenerator.JumpType JumpType;
    public Vector3 Position;
    public int MinCoins;
    public int MaxCoins;
	public bool FromCenter;

}
