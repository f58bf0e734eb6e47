/*
 * Carries one document and its sender as plain string properties: owner, operator, serial number,
 * business id, document type and body, plus an id and password. It implements IMessage from the
 * message-management namespace and is marked Serializable. Each property simply reads or writes
 * its own private field, with no checks or conversions.
 */
using System;
using Telnoto.ODS.MessageManagement;

namespace com.telnoto.edoc.ssoproxy
{
	/// <summary>
	/// Under formatters that honor this attribute, all private fields are serialized, the password
	/// among them.
	/// </summary>
	[Serializable]
    public class Document:IMessage
    {
        /// <summary>
        /// Every field starts as an empty string, so getters return "" rather than null until a
        /// value is set, unless a caller assigns null.
        /// </summary>
        private string ownerId="";
        private string operatorId="";        
        private string idecleSerialNumber="";
        private string bussinessId="";
        private string docType="";
        private string body="";

        private string id="";
        private string password="";

        public Document()
        {
        }

        #region "属性"

        #region "DocInfo"
        public string OwnerId
        {
            get
            {
                return ownerId;
            }
            set
            {
                ownerId=value;
            }
        }
        /// <summary>
        /// Reads and writes the operatorId field, since the property name differs from the field
        /// name.
        /// </summary>
        public string Operator
        {
            get
            {
                return operatorId;
            }
            set
            {
                operatorId=value;
            }
        }
        public string iDecleSerialNumber
        {
            get
            {
                return idecleSerialNumber;
            }
            set
            {
                idecleSerialNumber=value;
            }
        }
        /// <summary>
        /// Backed by the field bussinessId, spelled differently from the property.
        /// </summary>
        public string BusinessId
        {
            get
            {
                return bussinessId;
            }
            set
            {
                bussinessId=value;
            }
        }
        public string DocType
        {
            get
            {
                return docType;
            }
            set
            {
                docType=value;
            }
        }
        public string Body
        {
            get
            {
                return body;
            }
            set
            {
                body=value;
            }
        }
        #endregion

        #region "用户信息"
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id=value;
            }
        }
        /// <summary>
        /// Stored and returned exactly as assigned, with no hashing or encoding in this class.
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password=value;
            }
        }
        #endregion

		#endregion
	}
}
