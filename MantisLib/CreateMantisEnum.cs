/*
 * Pairs an integer key with a display name, the shape of one entry in the service's enumerations;
 * notes use it for their type and users for their access level.
 */
using System.Linq;

namespace MantisLib
{
    public class CreateMantisEnum
    {
        #region Constructors

        public CreateMantisEnum(int xKey, string xValue)
        {
            // Construction goes through SetData, so a new instance and a later reset assign Id and
            // Name the same way.
            SetData(xKey, xValue);
        }

        #endregion

        private int m_id;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_name = null;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        #region Methods

        // --------------------------------------------------------------
        // Sets the Key and Value of the class from xml data
        // --------------------------------------------------------------
        public void SetData(int xID, string xValue)
        {
            // Set the Appropriate Properties
            this.Id = xID;
            this.Name = xValue;
        }

        #endregion
    }
}
