/*
 * Carries one issue note: ParseMantisIssueData fills Note from the note text, NoteID from its id,
 * Source from the reporter's name and TimeDate from the converted last-modified seconds.
 * Destination, Detail, Id and Type are not set on that path.
 */
using System;
using System.Collections.Generic;
using MantisLib.Attachments;

namespace MantisLib.Notes
{
    public class CreateMantisNote
    {
        private string m_source = null;

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        private string m_destination = null;

        public string Destination
        {
            get { return m_destination; }
            set { m_destination = value; }
        }

        private string m_note = null;

        public string Note
        {
            get { return m_note; }
            set { m_note = value; }
        }

        private string m_detail = null;

        public string Detail
        {
            get { return m_detail; }
            set { m_detail = value; }
        }

        private int m_id;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private int m_noteID;

        public int NoteID
        {
            get { return m_noteID; }
            set { m_noteID = value; }
        }

        private CreateMantisEnum m_type;

        public CreateMantisEnum Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Defaults to the moment of construction, so a note whose time is never assigned shows
        /// when the object was made, not when the note was written.
        /// </summary>
        private DateTime m_timeDate = DateTime.Now;

        public DateTime TimeDate
        {
            get { return m_timeDate; }
            set { m_timeDate = value; }
        }

        /// <summary>
        /// Starts null; ParseMantisIssueData creates the list only when the service note carries
        /// attachments, so readers must check for null before iterating.
        /// </summary>
        private List<CreateIssueAttachment> m_attachments = null;

        public List<CreateIssueAttachment> Attachments
        {
            get { return m_attachments; }
            set { m_attachments = value; }
        }
    }
}
