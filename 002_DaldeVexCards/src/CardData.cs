using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Cards
{

    /// <summary>
    /// Common base for card formats; rawCardData holds the credential and formatLength its size in
    /// bits.
    /// </summary>
    public abstract class CardDataBase : ICardData
    {
        public string rawCardData { get; set; }
        public string formatName { get; set; }
        public int formatLength { get; set; }
        public InputType inputType { get; set; }
        public CardDataBase(string formatName, int formatLength, InputType inputType)
        {
            this.inputType = inputType;
            this.formatName = formatName;
            this.formatLength = formatLength;
        }

        /// <summary>
        /// Moves the card's sequence field on by one and returns whether it moved.
        /// </summary>
        public abstract bool nextSequence();

        /// <summary>
        /// Adds one in hex or decimal, keeping the width of the input with leading zeros, e.g. hex
        /// "00FF" gives "0100".
        /// </summary>
        protected string createNextSequence(string value)
        {
            if (inputType == InputType.Hex)
            {
                // Going past the width makes the result longer, e.g. "FF" becomes "100", since
                // PadLeft never truncates.
                return (new IntBig(value, 16) + 1).ToHexString().PadLeft(value.Length, '0');
            }
            return Convert.ToString((object)(new IntBig(value, 10) + 1)).PadLeft(value.Length, '0');
        }
    }

    /// <summary>
    /// Stands in for card data whose format is not recognized; it cannot be sequenced.
    /// </summary>
    public class UnknownData : ICardData
    {
        public string rawCardData
        {
            get;
            set;
        }

        public string formatName
        {
            get;
            set;
        }

        public int formatLength
        {
            get;
            set;
        }

        public InputType inputType
        {
            get;
            set;
        }

        public bool nextSequence()
        {
            return false;
        }

        public UnknownData()
        {
            this.formatName = "Unknown";
        }
    }

    /// <summary>
    /// Proximity card layout: card code, facility and issue fields, plus odd and even parity field
    /// ranges.
    /// </summary>
    public class ProxCardData : CardDataBase
    {
        public string cardCodeValue { get; protected set; }
        public CardField cardCode { get; set; }
        public CardField facility { get; set; }
        public CardField issue { get; set; }
        public ParityFiled oddParityFiled { get; protected set; }
        public ParityFiled evenParityFiled { get; protected set; }

        public ProxCardData(string formatName, int formatLength,
            CardField cardCode, CardField facility, CardField issue,
            ParityFiled oddParityFiled, ParityFiled evenParityFiled, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.cardCode = cardCode;
            this.facility = facility;
            this.issue = issue;
            // cardCodeValue starts from the card code field; the caller must give a non-null
            // cardCode or this throws.
            this.cardCodeValue = cardCode.value;
            this.oddParityFiled = oddParityFiled;
            this.evenParityFiled = evenParityFiled;
        }

        public ProxCardData(string formatName, int formatLength,string rawCardData,
            CardField cardCode, CardField facility, CardField issue,
            ParityFiled oddParityFiled, ParityFiled evenParityFiled, InputType inputType)
            : this(formatName, formatLength, cardCode, facility, issue, oddParityFiled, evenParityFiled, inputType)
        {
            this.rawCardData = rawCardData;
        }

        public override bool nextSequence()
        {
            // The field and the cached value are updated together so the next call keeps counting
            // on from here.
            this.cardCode.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            return true;
        }
    }

    /// <summary>
    /// Smart card layout, with any number of parity bits each set by its own mask.
    /// </summary>
    public class SmartCardData : CardDataBase
    {
        public string cardCodeValue { get; protected set; }
        public CardField cardCode { get; set; }
        public CardField facility { get; set; }
        public CardField agencyCode { get; set; }
        public CardField credentialSeries { get; set; }
        public CardField issue { get; set; }
        public List<SmartParity> SmartParityList { get; protected set; }

        public SmartCardData(string formatName, int formatLength,
            CardField cardCode, CardField facility, CardField agencyCode,
            CardField credentialSeries, CardField issue,
            List<SmartParity> smartParityList, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.cardCode = cardCode;
            this.cardCodeValue = cardCode.value;
            this.facility = facility;
            this.agencyCode = agencyCode;
            this.credentialSeries = credentialSeries;
            this.issue = issue;
            this.SmartParityList = smartParityList;
        }

        public SmartCardData(string formatName, int formatLength, string rawCardData,
            CardField cardCode, CardField facility, CardField agencyCode,
            CardField credentialSeries, CardField issue,
            List<SmartParity> smartParityList, InputType inputType)
            : this(formatName, formatLength, cardCode, facility, agencyCode, credentialSeries, issue, smartParityList, inputType)
        {
            this.rawCardData = rawCardData;
        }

        public override bool nextSequence()
        {
            this.cardCode.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            return true;
        }
    }

    /// <summary>
    /// Government ID credential with agency, system, credential series and person or organization
    /// fields; only the card code is sequenced.
    /// </summary>
    public class FIPS201CardData : CardDataBase
    {
        public string cardCodeValue { get; protected set; }
        public CardField cardCode { get; set; }
        public CardField systemCode { get; set; }
        public CardField agencyCode { get; set; }
        public CardField credentialSeries { get; set; }
        public CardField issue { get; set; }

        public CardField personIdentifier { get; set; }
        public CardField organizationCat { get; set; }
        public CardField organizationIdentifier { get; set; }
        public CardField perAssociationCat { get; set; }

        public FIPS201CardData(string formatName, int formatLength,
            CardField cardCode, CardField systemCode, CardField agencyCode,
            CardField credentialSeries, CardField issue,
            CardField personIdentifier, CardField organizationCat,
            CardField organizationIdentifier, CardField perAssociationCat, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.cardCode = cardCode;
            this.cardCodeValue = cardCode.value;
            this.systemCode = systemCode;
            this.agencyCode = agencyCode;
            this.credentialSeries = credentialSeries;
            this.issue = issue;
            this.personIdentifier = personIdentifier;
            this.organizationCat = organizationCat;
            this.organizationIdentifier = organizationIdentifier;
            this.perAssociationCat = perAssociationCat;
        }

        public FIPS201CardData(string formatName, int formatLength, string rawCardData,
            CardField cardCode, CardField systemCode, CardField agencyCode,
            CardField credentialSeries, CardField issue,
            CardField personIdentifier, CardField organizationCat,
            CardField organizationIdentifier, CardField perAssociationCat, InputType inputType)
            : this(formatName, formatLength, cardCode, systemCode, agencyCode, credentialSeries, issue,
            personIdentifier, organizationCat, organizationIdentifier, perAssociationCat, inputType)
        {
            this.rawCardData = rawCardData;
        }
        public override bool nextSequence()
        {
            this.cardCode.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            return true;
        }
    }

    /// <summary>
    /// Card serial number format; the serial number itself is the value that is sequenced.
    /// </summary>
    public class CSNCardData : CardDataBase
    {
        public string cardSerialNumberValue { get; protected set; }
        public CardField cardSerialNumber { get; set; }

        public CSNCardData(string formatName, int formatLength, CardField cardSerialNumber, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.cardSerialNumber = cardSerialNumber;
            this.cardSerialNumberValue = cardSerialNumber.value;
        }
        public CSNCardData(string formatName, int formatLength, string rawCardData, CardField cardSerialNumber, InputType inputType)
            : this(formatName, formatLength, cardSerialNumber, inputType)
        {
            this.rawCardData = rawCardData;
        }
        public override bool nextSequence()
        {
            this.cardSerialNumber.value = this.cardSerialNumberValue = this.createNextSequence(this.cardSerialNumberValue);
            return true;
        }
    }

    /// <summary>
    /// Magnetic swipe layout; the person identifier argument is stored as additionalBuffer.
    /// </summary>
    public class SwipeCardBFData : CardDataBase
    {
        public string cardCodeValue { get; protected set; }
        public CardField cardCode { get; set; }
        public CardField facility { get; set; }
        public CardField issue { get; set; }
        public CardField additionalBuffer { get; set; }
        public List<SmartParity> SmartParityList { get; protected set; }

        public SwipeCardBFData(string formatName, int formatLength,
            CardField cardCode, CardField facility, CardField issue, CardField personIdentifier,
            List<SmartParity> smartParityList, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.cardCode = cardCode;
            this.cardCodeValue = cardCode.value;
            this.facility = facility;
            this.issue = issue;
            this.additionalBuffer = personIdentifier;
            this.SmartParityList = smartParityList;
        }

        public SwipeCardBFData(string formatName, int formatLength, string rawCardData,
            CardField cardCode, CardField facility, CardField issue, CardField personIdentifier,
            List<SmartParity> smartParityList, InputType inputType)
            : this(formatName, formatLength, cardCode, facility, issue, personIdentifier, smartParityList, inputType)
        {
            this.rawCardData = rawCardData;
        }

        public override bool nextSequence()
        {
            this.cardCode.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            return true;
        }
    }

    /// <summary>
    /// Magnetic swipe layout with sentinels, a separator and parity options held as fields.
    /// </summary>
    public class SwipeCardCBData : CardDataBase
    {
        public string cardCodeValue { get; protected set; }
        public CardField field1 { get; set; }
        public CardField field2 { get; set; }
        public CardField field3 { get; set; }
        public CardField parityBitPosition { get; set; }
        public CardField isOddParity { get; set; }
        public CardField isLSBFirst { get; set; }
        public CardField startSentinel { get; set; }
        public CardField fieldSeparator { get; set; }
        public CardField endSentinel { get; set; }
        public List<SmartParity> SmartParityList { get; protected set; }

        public SwipeCardCBData(string formatName, int formatLength,
            CardField field1, CardField field2, CardField field3, CardField parityBitPos, CardField isOddParity,
            CardField isLSBFirst, CardField startSentinel, CardField fieldSeparator, CardField endSentinel,
            List<SmartParity> smartParityList, InputType inputType)
            : base(formatName, formatLength, inputType)
        {
            this.field1 = field1;
            this.cardCodeValue = field1.value;
            this.field2 = field2;
            this.field3 = field3;
            this.parityBitPosition = parityBitPos;
            this.isOddParity = isOddParity;
            this.isLSBFirst = isLSBFirst;
            this.startSentinel = startSentinel;
            this.fieldSeparator = fieldSeparator;
            this.endSentinel = endSentinel;
            this.SmartParityList = smartParityList;
        }

        public SwipeCardCBData(string formatName, int formatLength, string rawCardData,
            CardField field1, CardField field2, CardField field3, CardField parityBitPos, CardField isOddParity,
            CardField isLSBFirst, CardField startSentinel, CardField fieldSeparator, CardField endSentinel,
            List<SmartParity> smartParityList, InputType inputType)
            : this(formatName, formatLength, field1, field2, field3, parityBitPos, isOddParity, isLSBFirst, startSentinel,
            fieldSeparator, endSentinel, smartParityList, inputType)
        {
            this.rawCardData = rawCardData;
        }
        public override bool nextSequence()
        {
            // The check is case-sensitive; formats without "Contin" in the name step field1.
            if (this.formatName != null && this.formatName.Contains("Contin"))
            {
                //If formatName contains "Contin" it is using Continuous codes
                //If this is a continuous format - do the nextsequence on field2 instead of field1
                this.field2.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            }
            else
            {
                // cardCodeValue always starts from field1, so in the continuous case field2 gets
                // field1's value plus one.
                this.field1.value = this.cardCodeValue = this.createNextSequence(this.cardCodeValue);
            }
            return true;
        }
    }

    /// <summary>
    /// Fixed 28-char packet for the lock. Unused bytes stay 0xFF; in the swipe driver bytes 24-25
    /// hold the lock code and byte 26 the format number.
    /// </summary>
    public class CardDataPacket : ICardDataPacket
    {
        public char[] cardData { get; set; }
        public ulong cardCode { get; set; }
        public InputType inputType { get; set; }
        public CardDataPacket(InputType inputType)
        {
            this.inputType = inputType;
            this.cardData = new string((char)0XFF, 28).ToCharArray();
        }
    }
}
