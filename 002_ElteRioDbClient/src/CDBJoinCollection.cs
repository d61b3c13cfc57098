/*
 * Turns a set of table links into the JOIN text of a CDbQuery, storing the links under generated
 * keys. Compile checks the query's FROM table and every link, then makes four passes over the
 * links in the dictionary's enumeration order. Each pass appends one join per link that has one
 * side already reachable and the other not, and records the newly reached table name or alias in a
 * local list that the later passes consult. The passes handle, in turn: links whose parent is
 * FROM, links whose child is FROM, links reached through tables joined so far, and aliased sides
 * still missing. The AddCopy methods rebuild links from their properties, and Dispose tries to
 * dispose each stored link and then empties the collection.
 */
using System;
using System.Collections.Generic;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Inherits the whole Dictionary API, so links added through the base two-argument Add use
    /// caller-chosen keys instead of the generated ones.
    /// </summary>
    public class CDbJoinCollection : Dictionary<string, CDbJoin>, IDisposable
    {

        public CDbJoinCollection()
            : base()
        {

        }

        /// <summary>
        /// Stores the link under a generated key and keeps the passed instance itself, not a copy.
        /// </summary>
        public void Add(CDbJoin _JOIN)
        {
            // The key is "Join", then the current Count, then the digit 1, joined as text rather
            // than summed: with 0 links the key is "Join01", and with 12 links it is "Join121".
            // The base Dictionary.Add throws ArgumentException if that key already exists.
            Add("Join" + Count.ToString() + 1.ToString(), _JOIN);
        }

        /// <summary>
        /// Stores a separate CDbJoin built from the given link's seven properties rather than the
        /// passed instance; a null argument adds nothing.
        /// </summary>
        public void AddCopy(CDbJoin _JOIN)
        {
            if (_JOIN != null)
            {
                Add("Join" + Count.ToString() + 1.ToString(), new CDbJoin(_JOIN.JOINTYPE, _JOIN.PARENTTABLE, _JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, _JOIN.CHILDTABLE, _JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN));
            }
        }

        /// <summary>
        /// The other collection's keys are not reused: each value goes through AddCopy(CDbJoin) and
        /// gets a fresh key from this collection's Count, and null values are skipped there. A null
        /// collection adds nothing.
        /// </summary>
        public void AddCopy(CDbJoinCollection _JOINS)
        {
            if (_JOINS != null)
            {
                foreach (string key in _JOINS.Keys)
                {
                    AddCopy(_JOINS[key]);
                }
            }
        }

        public void Dispose()
        {
            // The keys are copied into a list first so the loop indexes a fixed list instead of
            // enumerating Keys while it writes null into entries.
            List<string> keys = new List<string>(Keys);
            // Count stays constant during the loop because writing null replaces values without
            // removing keys.
            for (int i = 0; i < Count; i++)
            {
                // An exception from one link's Dispose, or from a null entry, is swallowed so the
                // remaining links are still processed and Clear is still reached.
                try
                {
                    this[keys[i]].Dispose();
                    this[keys[i]] = null;
                }
                catch{ }
            }
            // Afterwards Count is 0, so the next Add starts keys again at "Join01".
            Clear();
            keys.Clear();
            keys = null;
        }

        /// <summary>
        /// Reports only the number of links, e.g. "Join Count = 3".
        /// </summary>
        public override string ToString()
        {
            return "Join Count = " + Count.ToString();
        }

        /// <summary>
        /// Appends to DbQuery.JOIN, keeping any text already there and putting one space before
        /// each new join; FROM is only read. Each join is the link's JOINTYPE text, " Join ", the
        /// table (plus its alias if used) and an ON clause equating the primary-key column with the
        /// foreign-key column, each qualified by CDbUtility with the table or alias. Calling it
        /// twice on the same query appends the joins again.
        /// </summary>
        public void Compile(CDbQuery DbQuery)
        {
            // FROM is the anchor every join must reach, so an empty FROM fails with
            // FROM_CLAUSE_EMPTY before JOIN is touched.
            if (string.IsNullOrEmpty(DbQuery.FROM))
            {
                throw new Exception("FROM_CLAUSE_EMPTY");
            }

            CDbJoin _JOIN = null;
            foreach (string key in Keys)
            {
                _JOIN = this[key];
                // Aliases and join type are optional, but the two table names and the two key
                // columns are required. This loop throws on the first incomplete link, before any
                // join text is written.
                if (string.IsNullOrEmpty(_JOIN.PARENTTABLE) ||
                    string.IsNullOrEmpty(_JOIN.PRIMARYKEYCOLUMN) ||
                    string.IsNullOrEmpty(_JOIN.CHILDTABLE) ||
                    string.IsNullOrEmpty(_JOIN.FOREIGNKEYCOLUMN))
                {
                    throw new Exception("JOIN_CLAUSE_INFORMATION_INCORRECT");
                }
            }

            // Holds every table name or alias already usable in an ON clause, starting with FROM.
            // The passes join a link only when one of its sides is in this list and the other
            // isn't, and they add the newly joined side so later links can chain off it.
            List<string> addedtables = new List<string>();
            addedtables.Add(DbQuery.FROM);
            foreach (string key in Keys)
            {
                _JOIN = this[key];
                // Pass 1: links whose parent equals FROM (ignoring case) join their child.
                // Example: FROM "Orders", link parent "Orders" key "Id", child "Lines" alias "l"
                // key "OrderId" appends the JOINTYPE text + " Join Lines l ON " + the CDbUtility
                // name for (Orders, Id) + "=" + the one for (l, OrderId), and records "l".
                if (string.Compare(DbQuery.FROM, _JOIN.PARENTTABLE, true) == 0 && !addedtables.Contains(_JOIN.CHILDTABLE))
                {
                    // Separates this join from whatever JOIN text is already present, including
                    // text set before Compile.
                    if (!string.IsNullOrEmpty(DbQuery.JOIN))
                    {
                        DbQuery.JOIN += " ";
                    }
                    if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                    {
                        DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                        addedtables.Add(_JOIN.CHILDTABLE);
                    }
                    else
                    {
                        DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " " + _JOIN.CHILDTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                        // Recording the alias lets later passes, which look up aliased children by
                        // alias, see this child as already joined.
                        addedtables.Add(_JOIN.CHILDTABLEALIAS);
                    }
                }
            }

            foreach (string key in Keys)
            {
                _JOIN = this[key];
                // Pass 2 is the reverse direction: FROM equals the link's child, matched by the
                // child alias when one is set and by the child name otherwise, and the parent is
                // joined. The parent is looked up and recorded by its alias when it has one,
                // otherwise by its name.
                if (string.IsNullOrEmpty(_JOIN.PARENTTABLEALIAS))
                {
                    if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                    {
                        // Both sides unaliased: e.g. FROM "Lines" with parent "Orders" and child
                        // "Lines" appends " Join Orders ON " plus the qualified Orders primary key
                        // = the qualified Lines foreign key, and records "Orders".
                        if (string.Compare(DbQuery.FROM, _JOIN.CHILDTABLE, true) == 0 && !addedtables.Contains(_JOIN.PARENTTABLE))
                        {
                            if (!string.IsNullOrEmpty(DbQuery.JOIN))
                            {
                                DbQuery.JOIN += " ";
                            }
                            if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLE);
                            }
                            else
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLE);
                            }
                        }
                    }
                    else
                    {
                        // Here FROM is compared with the child alias, so this branch matches only
                        // when the query's FROM text is that alias.
                        if (string.Compare(DbQuery.FROM,
                            _JOIN.CHILDTABLEALIAS,
                            true) == 0 && !addedtables.Contains(_JOIN.PARENTTABLE))
                        {
                            if (!string.IsNullOrEmpty(DbQuery.JOIN))
                            {
                                DbQuery.JOIN += " ";
                            }
                            if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLE);
                            }
                            else
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLE);
                            }
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                    {
                        // Parent aliased: the table is written followed by its alias, the primary
                        // key is qualified with the alias, and the alias is what gets recorded.
                        if (string.Compare(DbQuery.FROM, _JOIN.CHILDTABLE, true) == 0 && !addedtables.Contains(_JOIN.PARENTTABLEALIAS))
                        {
                            if (!string.IsNullOrEmpty(DbQuery.JOIN))
                            {
                                DbQuery.JOIN += " ";
                            }
                            if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " " + _JOIN.PARENTTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLEALIAS);
                            }
                            else
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " " + _JOIN.PARENTTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLEALIAS);
                            }
                        }
                    }
                    else
                    {
                        // Both sides aliased: FROM must equal the child alias, and the parent
                        // alias must not be recorded yet.
                        if (string.Compare(DbQuery.FROM, _JOIN.CHILDTABLEALIAS, true) == 0 && !addedtables.Contains(_JOIN.PARENTTABLEALIAS))
                        {
                            if (!string.IsNullOrEmpty(DbQuery.JOIN))
                            {
                                DbQuery.JOIN += " ";
                            }
                            if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " " + _JOIN.PARENTTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLEALIAS);
                            }
                            else
                            {
                                DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " " + _JOIN.PARENTTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                addedtables.Add(_JOIN.PARENTTABLEALIAS);
                            }
                        }
                    }
                }

            }

            // Pass 3: any link with a side still missing from addedtables is joined through
            // whichever side is already present. A side recorded under its alias by an earlier
            // pass counts as present, so that link is not joined again.
            foreach (string key in Keys)
            {
                _JOIN = this[key];
                if ((!addedtables.Contains(_JOIN.PARENTTABLE) && !addedtables.Contains(_JOIN.PARENTTABLEALIAS)) || (!addedtables.Contains(_JOIN.CHILDTABLE) && !addedtables.Contains(_JOIN.CHILDTABLEALIAS)))
                {
                    if (!string.IsNullOrEmpty(DbQuery.JOIN))
                    {
                        DbQuery.JOIN += " ";
                    }

                    // Neither table name has been added yet, so the link can only attach directly
                    // to FROM.
                    if (!addedtables.Contains(_JOIN.PARENTTABLE) && !addedtables.Contains(_JOIN.CHILDTABLE))
                    {
                        if (string.Compare(DbQuery.FROM, _JOIN.PARENTTABLE, true) == 0 || string.Compare(DbQuery.FROM, _JOIN.CHILDTABLE, true) == 0)
                        {
                            if (!string.IsNullOrEmpty(DbQuery.JOIN))
                            {
                                DbQuery.JOIN += " ";
                            }
                            // FROM is the parent: the child is joined, and its table name is
                            // recorded even when the join text uses its alias.
                            if (string.Compare(DbQuery.FROM, _JOIN.PARENTTABLE, true) == 0)
                            {
                                if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                                {
                                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                    addedtables.Add(_JOIN.CHILDTABLE);
                                }
                                else
                                {
                                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " " + _JOIN.CHILDTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                    addedtables.Add(_JOIN.CHILDTABLE);
                                }
                            }
                            else
                            {
                                // FROM is the child: the parent is joined by its name, and any
                                // parent alias is not written in this pass.
                                if (string.IsNullOrEmpty(_JOIN.CHILDTABLEALIAS))
                                {
                                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                                    addedtables.Add(_JOIN.PARENTTABLE);
                                }
                                else
                                {
                                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "");
                                    addedtables.Add(_JOIN.PARENTTABLE);
                                }
                            }
                        }
                        else
                        {
                            // For example, FROM "Orders" with a link from "Regions" to
                            // "Countries", neither joined yet, ends here. Because links are
                            // visited in enumeration order, a link that becomes reachable only
                            // through a link visited after it also ends here.
                            throw new Exception("JOIN_CLAUSE_INFORMATION_INCORRECT");
                        }
                    }
                    else if (!addedtables.Contains(_JOIN.PARENTTABLE))
                    {
                        DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                        addedtables.Add(_JOIN.PARENTTABLE);
                    }
                    else
                    {
                        DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                        addedtables.Add(_JOIN.CHILDTABLE);
                    }
                }
            }

            foreach (string key in Keys)
            {
                _JOIN = this[key];
                // Pass 4 adds an aliased parent that is still missing when the child is unaliased
                // and already present by name. In this pass an alias that is only whitespace
                // counts as no alias, unlike the IsNullOrEmpty checks in the earlier passes.
                if (!string.IsNullOrWhiteSpace(_JOIN.PARENTTABLEALIAS) && !addedtables.Contains(_JOIN.PARENTTABLEALIAS) && string.IsNullOrWhiteSpace(_JOIN.CHILDTABLEALIAS) && addedtables.Contains(_JOIN.CHILDTABLE))
                {
                    if (!string.IsNullOrEmpty(DbQuery.JOIN))
                    {
                        DbQuery.JOIN += " ";
                    }
                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.PARENTTABLE + " " + _JOIN.PARENTTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLEALIAS, _JOIN.PRIMARYKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLE, _JOIN.FOREIGNKEYCOLUMN, "");
                    // Recording the alias stops another link in this pass from joining the same
                    // aliased parent again.
                    addedtables.Add(_JOIN.PARENTTABLEALIAS);
                }

                // Mirror case for an aliased child. The ON clause here puts the qualified child
                // foreign key before the qualified parent primary key.
                if (!string.IsNullOrWhiteSpace(_JOIN.CHILDTABLEALIAS) && !addedtables.Contains(_JOIN.CHILDTABLEALIAS) && string.IsNullOrWhiteSpace(_JOIN.PARENTTABLEALIAS) && addedtables.Contains(_JOIN.PARENTTABLE))
                {
                    if (!string.IsNullOrEmpty(DbQuery.JOIN))
                    {
                        DbQuery.JOIN += " ";
                    }
                    DbQuery.JOIN += _JOIN.JOINTYPE.ToString() + " Join " + _JOIN.CHILDTABLE + " " + _JOIN.CHILDTABLEALIAS + " ON " + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.CHILDTABLEALIAS, _JOIN.FOREIGNKEYCOLUMN, "") + "=" + CDbUtility.GetFullQualifiedDbColumnNameForSelect(_JOIN.PARENTTABLE, _JOIN.PRIMARYKEYCOLUMN, "");
                    addedtables.Add(_JOIN.CHILDTABLEALIAS);
                }
            }
        }
    }
}
