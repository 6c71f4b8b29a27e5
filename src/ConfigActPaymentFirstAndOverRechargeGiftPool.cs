using System.Collections.Generic;

public class ConfigActPaymentFirstAndOverRechargeGiftPool
{
	public List<CfgActpaymentFirstAndOverRechargeGiftVo> _datapool;
	
	public ConfigActPaymentFirstAndOverRechargeGiftPool()
	{
		_datapool = new List<CfgActpaymentFirstAndOverRechargeGiftVo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			
			string[] lineArrayCache = lineArray[i].Split('\t');
			// An empty line ends loading through return, so any rows written after it are never
			// added.
			if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
			{
				return;
			}
			
			CfgActpaymentFirstAndOverRechargeGiftVo vo = new CfgActpaymentFirstAndOverRechargeGiftVo(lineArrayCache);
			
			_datapool.Add(vo);
		}
	}
	
	public CfgActpaymentFirstAndOverRechargeGiftVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}
}
