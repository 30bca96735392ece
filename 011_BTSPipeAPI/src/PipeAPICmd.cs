/*
 * Reads and writes XML command packets that reset channels and set, cancel or query channel
 * pauses. Three classes decode incoming packets: they take the received packet's document and walk
 * root → list → each child with the command's name, turning each child into a Channel plus any
 * cycle, step or timeout strings. Four classes encode replies: the parameterless constructor
 * starts a new document and sets Cmd, the caller fills Chl or ListChl, and Encode writes one child
 * per entry before base.Encode runs. A decoding class's list stays empty until Decode is called.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI {
    /// <summary>
    /// Reply to a reset with one channel and its result; Item1 is the channel and Item2 the result
    /// flag. Chl must be assigned before Encode, because Encode reads _channel.Item1 with no null
    /// check.
    /// </summary>
    public class PacketResetResp : PacketBase  {
        protected Tuple<Channel, bool> _channel;
        public Tuple<Channel, bool> Chl { get { return _channel; } set { _channel = value; } }
        //收
        public PacketResetResp ( PacketBase cmd )  {
            // Keeps the document of an already received packet; Chl is not filled from it here.
            _xmlDoc = cmd.XmlDoc;
        }
        //发
        public PacketResetResp ( ) {
            // Sending path: a new document is created before Cmd is set, so the command name goes
            // into this packet's own document.
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "reset_resp";
        }
        public override String Encode ( ) {
            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode != null ) {
                // Looks up the reset child of the root; when null comes back, no channel fields
                // are written and only the base encoding runs.
                XmlNode respNode = this.GetChlNode ( this._xmlDoc, rootNode, "reset", false, true );
                if ( respNode != null ) {
                    SetAttribute ( _xmlDoc, respNode, "ip", this._channel.Item1.SvrIP, false );
                    // The device type goes out as its numeric enum value, the same integer form
                    // that the decoders cast back with (DevType.type).
                    SetAttribute ( _xmlDoc, respNode, "devtype", ( ( int ) this._channel.Item1.DevType ).ToString ( ), false );
                    SetAttribute ( _xmlDoc, respNode, "devid", this._channel.Item1.DevID.ToString ( ), false );
                    // Writes the display forms of the unit and channel IDs, matching the display
                    // values that the decoders pass to SetDisplayUnitChl.
                    SetAttribute ( _xmlDoc, respNode, "subdevid", ( this._channel.Item1.UnitIDDisplay.ToString ( ) ), false );
                    SetAttribute ( _xmlDoc, respNode, "chlid", ( this._channel.Item1.ChlIDDisplay.ToString ( ) ), false );
                    // The result is the node's text, not an attribute: true gives "ok" and false
                    // gives "false".
                    respNode.InnerXml = this._channel.Item2 ? "ok" : "false";
                }
            }
            // Called after all nodes are filled, so the base encoding sees the finished reset
            // node.
            return base.Encode ( );
        }
    }
    
    public class PacketSetPause : PacketBase {
        /// <summary>
        /// Each entry holds the channel, then cycleid, stepid and timeout as the raw strings read
        /// from the packet, with no parsing or range check.
        /// </summary>
        protected List<Tuple<Channel, string, string, string>> _listChl = new List<Tuple<Channel, string, string, string>> ( );
        public List<Tuple<Channel, string, string, string>> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketSetPause ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;
            
        }
        //发
        public PacketSetPause ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "setpause";
        }

        /// <summary>
        /// Clears the list first, so calling Decode twice does not duplicate entries. A missing
        /// root or list node leaves the list empty rather than failing.
        /// </summary>
        public void Decode ( ) {
            this._listChl.Clear ( );

            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode == null )
                return;
            XmlNode listNode = this.FirstChlNode ( rootNode, "list" );
            if ( listNode != null ) {
                XmlNode node = this.FirstChlNode ( listNode, "setpause" );
                while ( node != null ) {
                    Channel chl = new Channel ( );
                    chl.SvrIP = this.InnerTextStr ( node, "ip" );
                    // Numbers are read as Int64 and then narrowed. devid is cut to ushort, so
                    // 70000 becomes 4464 (70000 − 65536).
                    chl.DevType = ( DevType.type ) this.InnerTextInt64 ( node, "devtype" );
                    chl.DevID = ( ushort ) this.InnerTextInt64 ( node, "devid" );
                    // subdevid passes through a byte cast before widening to int, so 300 becomes
                    // 44. chlid is cast straight to int.
                    chl.SetDisplayUnitChl ( ( int ) ( byte ) this.InnerTextInt64 ( node, "subdevid" ), ( int ) this.InnerTextInt64 ( node, "chlid" ) );
                    // cycleid, stepid and timeout stay strings and are passed on unchanged; any
                    // conversion is left to whoever consumes ListChl.
                    var cycleid = InnerTextStr ( node, "cycleid" );
                    var stepid = InnerTextStr ( node, "stepid" );
                    var timeout = InnerTextStr ( node, "timeout" );
                    this._listChl.Add ( new Tuple<Channel, string, string, string> ( chl, cycleid, stepid, timeout ) );
                    // Moves to the next node named setpause; a null result ends the loop, so other
                    // element names in the list are skipped.
                    node = this.NextNode ( node, "setpause" );
                }
            }
        }
    }
    public class PacketSetPauseResp : PacketBase {
        /// <summary>
        /// Item2–Item4 echo the request's cycleid, stepid and timeout. Item5 is the result flag
        /// written as the node text.
        /// </summary>
        protected List<Tuple<Channel, string, string, string, bool>> _listChl = new List<Tuple<Channel, string, string, string, bool>> ( );
        public List<Tuple<Channel, string, string, string, bool>> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketSetPauseResp ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;
        }
        //发
        public PacketSetPauseResp ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "setpause_resp";
        }
        public override String Encode ( ) {
            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode != null ) {
                // A list node is written even when ListChl is empty, and its count attribute is
                // then "0".
                XmlNode listNode = this.GetChlNode ( this._xmlDoc, rootNode, "list", true, true );
                if ( listNode != null ) {
                    // count is taken from the in-memory list before the children are added. It
                    // matches the number of setpause children only when GetChlNode returns a node
                    // for every entry.
                    SetAttribute ( _xmlDoc, listNode, "count", this._listChl.Count.ToString ( ), false );
                    foreach ( var item in this._listChl ) {
                        XmlNode respNode = this.GetChlNode ( this._xmlDoc, listNode, "setpause", false, true );
                        if ( respNode != null ) {
                            SetAttribute ( _xmlDoc, respNode, "ip", item.Item1.SvrIP, false );
                            SetAttribute ( _xmlDoc, respNode, "devtype", ( ( int ) item.Item1.DevType ).ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "devid", item.Item1.DevID.ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "subdevid", ( item.Item1.UnitIDDisplay.ToString ( ) ), false );
                            SetAttribute ( _xmlDoc, respNode, "chlid", ( item.Item1.ChlIDDisplay.ToString ( ) ), false );
                            SetAttribute ( _xmlDoc, respNode, "cycleid", ( item.Item2.ToString ( ) ), false );
                            SetAttribute ( _xmlDoc, respNode, "stepid", item.Item3.ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "timeout", item.Item4, false );
                            // Each entry's flag becomes its node text: true gives "ok", false
                            // gives "false".
                            respNode.InnerXml = item.Item5 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode ( );
        }
    }

    public class PacketCancelPause : PacketBase {
        /// <summary>
        /// Each entry holds the channel, cycleid and stepid. Unlike setpause, there is no timeout
        /// field.
        /// </summary>
        protected List<Tuple<Channel, string,  string>> _listChl = new List<Tuple<Channel, string, string>> ( );
        public List<Tuple<Channel, string, string>> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketCancelPause ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;
        }
        //发
        public PacketCancelPause ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "cancelpause";
        }
        /// <summary>
        /// Same walk as setpause decoding, over children named cancelpause. The list is cleared
        /// first, and a missing root or list leaves it empty.
        /// </summary>
        public void Decode ( ) {
            this._listChl.Clear ( );

            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode == null )
                return;
            XmlNode listNode = this.FirstChlNode ( rootNode, "list" );
            if ( listNode != null ) {
                XmlNode node = this.FirstChlNode ( listNode, "cancelpause" );
                while ( node != null ) {
                    Channel chl = new Channel ( );
                    chl.SvrIP = this.InnerTextStr ( node, "ip" );
                    chl.DevType = ( DevType.type ) this.InnerTextInt64 ( node, "devtype" );
                    chl.DevID = ( ushort ) this.InnerTextInt64 ( node, "devid" );
                    // Applies the same narrowing as the other decoders: subdevid goes through a
                    // byte cast and devid through a ushort cast.
                    chl.SetDisplayUnitChl ( ( int ) ( byte ) this.InnerTextInt64 ( node, "subdevid" ), ( int ) this.InnerTextInt64 ( node, "chlid" ) );
                    var cycleid = InnerTextStr(node, "cycleid");
                    var stepid = InnerTextStr(node, "stepid");
                    this._listChl.Add ( new Tuple<Channel, string, string> ( chl, cycleid, stepid ) );
                    node = this.NextNode ( node, "cancelpause" );
                }
            }
        }
    }
    public class PacketCancelPauseResp : PacketBase {
        /// <summary>
        /// Item2 and Item3 echo cycleid and stepid, and Item4 is the result flag.
        /// </summary>
        protected List<Tuple<Channel, string, string, bool>> _listChl = new List<Tuple<Channel, string, string, bool>> ( );
        public List<Tuple<Channel, string, string, bool>> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketCancelPauseResp ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;
        }
        //发
        public PacketCancelPauseResp ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "cancelpause_resp";
        }
        public override String Encode ( ) {
            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode != null ) {
                XmlNode listNode = this.GetChlNode ( this._xmlDoc, rootNode, "list", true, true );
                if ( listNode != null ) {
                    // The count attribute is the list size, and it is written even when the list
                    // is empty.
                    SetAttribute ( _xmlDoc, listNode, "count", this._listChl.Count.ToString ( ), false );
                    foreach ( var item in this._listChl ) {
                        XmlNode respNode = this.GetChlNode ( this._xmlDoc, listNode, "cancelpause", false, true );
                        if ( respNode != null ) {
                            SetAttribute ( _xmlDoc, respNode, "ip", item.Item1.SvrIP, false );
                            SetAttribute ( _xmlDoc, respNode, "devtype", ( ( int ) item.Item1.DevType ).ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "devid", item.Item1.DevID.ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "subdevid", ( item.Item1.UnitIDDisplay.ToString ( ) ), false );
                            SetAttribute ( _xmlDoc, respNode, "chlid", ( item.Item1.ChlIDDisplay.ToString ( ) ), false );
                            // cycleid and stepid are written as given, with no ToString step, so
                            // they are the same strings the caller placed in the tuple.
                            SetAttribute ( _xmlDoc, respNode, "cycleid", item.Item2, false );
                            SetAttribute ( _xmlDoc, respNode, "stepid", item.Item3, false );
                            respNode.InnerXml = item.Item4 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode ( );
        }
    }

    public class PacketGetPause : PacketBase {
        /// <summary>
        /// Query entries carry only channel identity, with no cycle or step data.
        /// </summary>
        protected List<Channel> _listChl = new List<Channel> ( );
        public List<Channel> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketGetPause ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;

        }
        //发
        public PacketGetPause ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "getpause";
        }

        /// <summary>
        /// Fills ListChl from children named getpause. The list is cleared first, and a missing
        /// root or list leaves it empty.
        /// </summary>
        public void Decode ( ) {
            this._listChl.Clear ( );

            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode == null )
                return;
            XmlNode listNode = this.FirstChlNode ( rootNode, "list" );
            if ( listNode != null ) {
                XmlNode node = this.FirstChlNode ( listNode, "getpause" );
                while ( node != null ) {
                    Channel chl = new Channel ( );
                    chl.SvrIP = this.InnerTextStr ( node, "ip" );
                    chl.DevType = ( DevType.type ) this.InnerTextInt64 ( node, "devtype" );
                    chl.DevID = ( ushort ) this.InnerTextInt64 ( node, "devid" );
                    // The byte cast keeps only the low 8 bits of subdevid, so 256 becomes 0.
                    chl.SetDisplayUnitChl ( ( int ) ( byte ) this.InnerTextInt64 ( node, "subdevid" ), ( int ) this.InnerTextInt64 ( node, "chlid" ) );
                    this._listChl.Add ( chl );

                    node = this.NextNode ( node, "getpause" );
                }
            }
        }
    }
    public class PacketGetPauseResp : PacketBase {
        /// <summary>
        /// Item1 is the channel and Item2 says whether pause data is reported. Item3 lists
        /// (cycleid, stepid, timeout) triples.
        /// </summary>
        protected List<Tuple<Channel, bool, List<Tuple<string, string, string>>>> _listChl = new List<Tuple<Channel, bool, List<Tuple<string, string, string>>>> ( );
        public List<Tuple<Channel, bool, List<Tuple<string, string, string>>>> ListChl { get { return _listChl; } set { _listChl = value; } }
        //收
        public PacketGetPauseResp ( PacketBase cmd ) {
            _xmlDoc = cmd.XmlDoc;
        }
        //发
        public PacketGetPauseResp ( ) {
            _xmlDoc = NewXmlDoc ( );
            this.Cmd = "getpause_resp";
        }
        public override String Encode ( ) {
            XmlNode rootNode = this.GetRootNode ( );
            if ( rootNode != null ) {
                XmlNode listNode = this.GetChlNode ( this._xmlDoc, rootNode, "list", true, true );
                if ( listNode != null ) {
                    // The outer count is the number of channels; each channel node carries its own
                    // count of data children.
                    SetAttribute ( _xmlDoc, listNode, "count", this._listChl.Count.ToString ( ), false );
                    foreach ( var item in this._listChl ) {
                        XmlNode respNode = this.GetChlNode ( this._xmlDoc, listNode, "getpause", false, true );
                        if ( respNode != null ) {
                            SetAttribute ( _xmlDoc, respNode, "ip", item.Item1.SvrIP, false );
                            SetAttribute ( _xmlDoc, respNode, "devtype", ( ( int ) item.Item1.DevType ).ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "devid", item.Item1.DevID.ToString ( ), false );
                            SetAttribute ( _xmlDoc, respNode, "subdevid", ( item.Item1.UnitIDDisplay.ToString ( ) ), false );
                            SetAttribute ( _xmlDoc, respNode, "chlid", ( item.Item1.ChlIDDisplay.ToString ( ) ), false );
                            // When Item2 is false, count is "0" and no data children are written,
                            // whatever Item3 holds. Item3 is not read in that case, so it may be
                            // null.
                            if ( !item.Item2 )
                                SetAttribute ( _xmlDoc, respNode, "count", "0", false );
                            else {
                                // With Item2 true, Item3 must be non-null. For example, two
                                // triples give count "2" followed by two data children.
                                SetAttribute ( _xmlDoc, respNode, "count", item.Item3.Count.ToString ( ), false );
                                foreach ( var p in item.Item3 ) {
                                    // Adds one data child under the channel node for each triple,
                                    // in list order.
                                    XmlNode node = this.GetChlNode ( this._xmlDoc, respNode, "data", false, true );
                                    if ( node != null ) {
                                        // These data attributes pass true as the last argument,
                                        // where every other attribute in this file passes false.
                                        SetAttribute ( _xmlDoc, node, "cycleid", ( p.Item1 ), true );
                                        SetAttribute ( _xmlDoc, node, "stepid", ( p.Item2 ), true );
                                        SetAttribute ( _xmlDoc, node, "timeout", ( p.Item3 ), true );
                                     }
                                }
                            }
                        }
                    }
                }
            }
            // Encodes only after every channel and data node has been added.
            return base.Encode ( );
        }
    }
}
