/*
 * Selects how a connected tube is described: by inner diameter and length, or by volume.
 */
namespace PumpDBManager
{
	/// <summary>
	/// 接続チューブの指定タイプ
	/// </summary>
	public enum ConnectedTubeType
	{
		InnerDiameterAndLength,			///<summary> (0)直径と長さ </summary>
		Volume							///<summary> (1)体積</summary>
	};
}
