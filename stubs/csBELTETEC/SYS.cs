// Stand-in for csBELTETEC.SYS, the CPU-card reader library of the BELTETEC application: the card
// lying on the reader is SYS.Card (null: no card), kept in memory; its application record is read
// as "AID,validity,CardID,IdentityID" and written under the application's enterprise key.
using System;

namespace csBELTETEC
{
    public class SYS
    {
        /// <summary>A card: a blank one has the application, its key and an all-zero card id.</summary>
        public class CardData
        {
            public string AID = "BELTETEC.SYS.0000001", Key = "1202000000000001", Validate = "", CardID = "".PadLeft(16, '0'), IdentityID = "", Name = "";
        }

        public static CardData Card;

        public string GetCardInfo(string appName)
        {
            if (Card == null) return "Err:寻卡失败，请放置卡片！";
            if (Card.AID != appName) return "Err:非本系统卡！";
            return Card.AID + "," + Card.Validate + "," + Card.CardID + "," + Card.IdentityID;
        }

        public string WriteCardInfo(string appName, string enterpriseKey, string name, string cardId, DateTime activeDate)
        {
            string result = GetCardInfo(appName);
            if (result.StartsWith("Err")) return result;
            if (Card.Key != enterpriseKey) return "Err:企业密钥错误！";
            Card.Name = name;
            Card.CardID = cardId;
            Card.Validate = activeDate.ToString("yyyyMMdd");
            return GetCardInfo(appName);
        }
    }
}
