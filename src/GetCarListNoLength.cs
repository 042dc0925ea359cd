/*
 * Builds delimited strings of vehicle and group data from a WinForms TreeView or ListView. The
 * ListView constructors build their string at construction, and CarListOfListView or
 * CarListOfListViewAll return it. Each tree property clears the shared builder and walks the
 * children of the first root node. It calls recursion, which joins entries with commas, or
 * recursion1, which joins entries with '&' and tracks a group path. Because every build replaces
 * the one builder, a property's result must be read before the next property call on the same
 * instance.
 */
using System;
using System.Windows.Forms;
using System.Text;

////////////////////////////////////////////////////////////////////
//获取多种查询条件所需要的字符串
//1.view:tree,list
//1.1 tree:treeViewCarList.Nodes[0]为"DBTree"；list:id,type
///1.2 return string or 让大家使用这个类
////////////////////////////////////////////////////////////////////

namespace  velvaBex
{
	/// <summary>
	/// GetCarListNoLength 的摘要说明。
	/// </summary>
	public class GetCarListNoLength
	{
		/// <summary>
		/// Set only by the TreeView constructor. On an instance built from a ListView it stays
		/// null, so every tree property throws from its getter, before the walk's own try block.
		/// </summary>
		private TreeView treeViewCarList;
		/// <summary>
		/// Each instance keeps its own builder. Each constructor or property below replaces it, and
		/// CarListOfListView returns what the most recent build on this instance left there.
		/// </summary>
		private StringBuilder sb = new StringBuilder("");
		/// <summary>
		/// Group-name path used by recursion1 while it descends. Innermost name first,
		/// backslash-separated. Only the properties that call recursion1 reset it, and
		/// TagAndNoList, which resets it and then calls recursion.
		/// </summary>
		private StringBuilder path = new StringBuilder("");
		/// <summary>
		/// Stored by the two-argument constructor and not read by any member of this class.
		/// </summary>
		private string checkstr = null ;
		/// <summary>
		/// Only keeps the tree. Nothing is built until a tree property is read.
		/// </summary>
		public GetCarListNoLength(TreeView tv)
		{
			treeViewCarList=tv;
		}
		/// <summary>
		/// Joins the Tag of every item with commas, in item order. A null Tag throws, and the empty
		/// catch keeps whatever was joined before that item.
		/// </summary>
		public GetCarListNoLength(ListView lv)
		{
			try
			{
				sb = new StringBuilder("");
				foreach(ListViewItem a in lv.Items)
				{
					// The first element is detected by the builder being empty, not by a counter.
					// An item whose Tag string is empty therefore leaves the next item without a
					// separator.
					if(sb.ToString().Equals(""))
					{
						sb.Append(a.Tag.ToString());
					}
					else
					{
						sb.Append(","+a.Tag.ToString());
					}
				}

			}
			catch
			{
			}
		}
		//只选择checkstr=""的car，执行完操作后赋值checkstr
		public GetCarListNoLength(ListView lv,string checkstr)
		{
            // Collects items only when column 6 is non-empty and differs from checkstr, then
            // stamps checkstr into that column. A second instance built with the same checkstr
            // skips the rows already taken. For rows whose column 6 is "A", "" and "B", with
            // checkstr "B", only the first row's Tag is collected, and its column becomes "B".
            this.checkstr = checkstr ;
			try
			{
				sb = new StringBuilder("");
				foreach(ListViewItem a in lv.Items)
				{
					// An item with fewer than seven subitems throws here. The catch ends the loop
					// and keeps the partial string.
					if (a.SubItems[6].Text!="" && a.SubItems[6].Text != checkstr)
					{
						if(sb.ToString().Equals(""))
						{
							sb.Append(a.Tag.ToString());
						}
						else
						{
							sb.Append(","+a.Tag.ToString());
						}
						a.SubItems[6].Text = checkstr ;
					}
				}

			}
			catch
			{
			}
		}
		/// <summary>
		/// 选择ListView中的
		/// </summary>
		/// <returns></returns>
		public string CarListOfListView
		{
			get
			{
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Returns the same builder as CarListOfListView, so after a tree property it holds that
		/// property's result.
		/// </summary>
		public string CarListOfListViewAll
		{
			get
			{
				return sb.ToString();
			}
		}
		/// <summary>
		/// check=true的Tag
		/// </summary>
		/// <returns></returns>
		public string TagListChecked
		{
			get
			{
				sb = new StringBuilder("");
				// Nodes[0] needs at least one root node, or this throws to the caller. The root
				// itself is never added, only its descendants.
				recursion(treeViewCarList.Nodes[0],0);
				return sb.ToString();
			}
		}
		/// <summary>
		/// all的Tag
		/// </summary>
		/// <returns></returns>
		public string TagList
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],1);
				return sb.ToString();
			}
		}
		/// <summary>
		/// 数据库中Tag以及>No
		/// </summary>
		/// <returns></returns>
		public string TagAndNoListChecked
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],2);
				return sb.ToString();
			}
		}
		/// <summary>
		/// 数据库中的Tag以及>No
		/// </summary>
		/// <returns></returns>
		public string TagAndNoList
		{
			get
			{
				sb = new StringBuilder("");
				path = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],3);
				return sb.ToString();
			}
		}
		/// <summary>
		/// all的No
		/// </summary>
		/// <returns></returns>
		public string NoList
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],4);
				return sb.ToString();
			}
		}
		/// <summary>
		/// 选中的>No
		/// </summary>
		/// <returns></returns>
		public string NoListChecked
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],5);
				return sb.ToString();
			}
		}
		/// <summary>
		/// 选中的>No
		/// </summary>
		/// <returns></returns>
		public string NoListChecked_danyihao
		{
			get
			{
				sb = new StringBuilder("");
				// Case 99 wraps each checked vehicle's text before '[' in single quotes. The last
				// value is left without its closing quote: A and B give 'A','B.
				recursion(treeViewCarList.Nodes[0],99);
				return sb.ToString();
			}
		}
		/// <summary>
		/// 所有的>No
		/// </summary>
		/// <returns></returns>
		public string NoList_danyihao
		{
			get
			{
				sb = new StringBuilder("");
				// Case 100 quotes the text before '[' of every node, group nodes included, in the
				// same 'A','B form.
				recursion(treeViewCarList.Nodes[0],100);
				return sb.ToString();
			}
		}
		/// <summary>
		/// No.Text
		/// </summary>
		/// <returns></returns>
		public string NoListState
		{
			get
			{
				sb = new StringBuilder("");
				// Case 7 appends each vehicle node's full Text, brackets included. recursion1's
				// case 7 would append only the part before '['.
				recursion(treeViewCarList.Nodes[0],7);
				return sb.ToString();
			}
		}
		public string NoListStateChecked
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],8);
				return sb.ToString();
			}
		}
		public string TagAndstateAndNoListChecked
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],10);
				return sb.ToString();
			}
		}

		public string TagAndstateAndNoList
		{
			get
			{
				sb = new StringBuilder("");
				recursion(treeViewCarList.Nodes[0],9);
				return sb.ToString();
			}
		}
		/// <summary>
		/// Case 11 lists every group node (Tag 子用户) whether ticked or not, as name|Tag|id|path
		/// joined by '&amp;'.
		/// </summary>
		public string FTagAndstateAndNoListChecked
		{
			get
			{
				sb = new StringBuilder("");
				path = new StringBuilder("");
				recursion1(treeViewCarList.Nodes[0],11);
				return sb.ToString();
			}
		}
		/// <summary>
		/// Case 12 lists ticked non-group nodes in the same name|Tag|id|path form as case 11.
		/// </summary>
		public string FTagAndstateAndNoList
		{
			get
			{
				sb = new StringBuilder("");
				path = new StringBuilder("");
				recursion1(treeViewCarList.Nodes[0],12);
				return sb.ToString();
			}
		}
		/// <summary>
		/// Same walk and worktype as FTagAndstateAndNoListChecked, so both return identical strings
		/// for the same tree.
		/// </summary>
		public string fatherNoListChecked
		{
			get
			{
				sb = new StringBuilder("");
				path = new StringBuilder("");
				recursion1(treeViewCarList.Nodes[0], 11);
				return sb.ToString();
			}
		}

		/// <summary>
		/// Walks a node in pre-order for the path but in post-order for output. A qualifying group
		/// pushes its name onto path, its subtree is emitted, and then the group itself is emitted
		/// with its own name still on the path. Example for case 11: groups G1[5] and G2[7] nested
		/// under the root, each with children, give "G2|子用户|7|G2\G1&amp;G1|子用户|5|G1".
		/// </summary>
		private void recursion1(TreeNode ptn, int worktype)
		{
			try
			{
				string[] stitle;
				string strid;
				
				foreach (TreeNode child in ptn.Nodes)
				{
					int pathLength = path.Length;
					string strtitle = ((TreeNode)child).Text;
					// stitle[0] is the text before the first '['. If there is no '[', it is the
					// whole text.
					stitle = strtitle.Split('[');
					
					try
					{
						// The id is stitle[1] minus its last character, so "G1[5]" gives "5". If
						// there is no '[', or nothing follows it, the exception sets the id to "".
						strid = stitle[1].Substring(0, stitle[1].Length - 1);
					}	
					catch
					{
						strid = "";
					}
					
					// A group only descends when it has children. A childless group is emitted
					// with its parent's path only, so it lacks its own name. A null Tag throws to
					// the outer catch and ends this level's loop.
					if (((TreeNode)child).Tag.ToString().Equals("子用户") && ((TreeNode)child).Nodes.Count > 0)
					{
						// Groups whose name contains any of these four words are neither added to
						// the path nor walked. They are still emitted by the switch below.
						if (stitle[0].IndexOf("行驶") > -1 || stitle[0].IndexOf("停") > -1 || stitle[0].IndexOf("熄") > -1 || stitle[0].IndexOf("正常") > -1) 
						{
						}
						else
						{
							// The path is built by inserting at the front, so the most recent
							// group name comes first. It is cut back after this node.
							if (path.ToString().Equals(""))
							{
								path.Insert(0,stitle[0]);
							}
							else
							{
								path.Insert(0,stitle[0] + "\\" );
							}
							
							// The recursive call shares sb and path. An exception inside it is
							// caught at that level, and this loop then continues with the next
							// sibling.
							this.recursion1((TreeNode)child, worktype);
						}

					}
					
					try
					{
						strid = stitle[1].Substring(0, stitle[1].Length - 1);
					}
					catch
					{
						strid = "";
					}

					switch (worktype)
					{
							//选择的Tag
						case 0:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//所有的Tag
						case 1:
							if(!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//选择的Tag>NO
						case 2:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//所有的Tag[999(2004-11-10 4.18.3)]
						case 3:
							if(!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString()+stitle[0]);
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString()+stitle[0]);
								}
							}
							break;
							//所有的ID
						case 4:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							}
							break;
							//所有选择的>No名
						case 5:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							}
							break;
							//只选择了No
						case 6:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								TreeNode ptn1=new TreeNode();
								ptn1=((TreeNode)child).Parent;
								string stitle1= ptn1.Text;
								string[] stitle2=stitle1.Split('[');
							
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0] + "|" + stitle2[0]);
								}
								else
								{
									sb.Append("," + stitle[0] + "|" + stitle2[0]);
								}
							}
							break;
							//所有Text
						case 7:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							}
							break;
							//选择的Text
						case 8:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							}
							break;
							//数据库中Tag|Text
						case 9:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString() + "|" + stitle[0].ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString() + "|" + stitle[0].ToString());
								}
							}
							break;
							//选择的Tag|Text
						case 10:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString() + "|" + stitle[0].ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString() + "|" + stitle[0].ToString());
								}
							}
							break;
						// Case 11 ignores Checked. It is the only case here that selects group
						// nodes rather than excluding them.
						case 11:
							if (((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(stitle[0].ToString() + "|" + ((TreeNode)child).Tag.ToString() + "|" + strid + "|" + path.ToString());
								}
								else
								{
									sb.Append("&" + stitle[0].ToString() + "|" + ((TreeNode)child).Tag.ToString() + "|" + strid + "|" + path.ToString());
								}
							}
							break;
						case 12:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0].ToString() + "|" + ((TreeNode)child).Tag.ToString() + "|" + strid + "|" + path.ToString());
								}
								else
								{
									sb.Append("&" + stitle[0].ToString() + "|" + ((TreeNode)child).Tag.ToString() + "|" + strid + "|" + path.ToString());
								}
							}
							break;
					}
					// The names were inserted at the front, so removing the added character count
					// from the front restores the parent's path. Example: "G1" (2 characters)
					// became "G2\G1" (5), and removing 3 from the front gives "G1" again.
					path.Remove(0, path.Length - pathLength);
				}
			}
			catch (Exception ex)
			{
				// The message is only written to the console. The partial string is still returned
				// by the property.
				Console.WriteLine("GetCarList.recursion:"+ex.Message);
			}
		}			


		/// <summary>
		/// Depth-first walk in post-order. A node's children are appended before the node itself.
		/// For group G holding cars C1 and C2 with all ticked, case 0 gives "C1,C2". Any
		/// exception, for example a null Tag, is logged and ends the walk. The string built so far
		/// is still returned.
		/// </summary>
		private void recursion(TreeNode ptn, int worktype)
		{
			try
			{
				string[] stitle;
				foreach (TreeNode child in ptn.Nodes)
				{
					// Children are walked before the node itself is handled, so descendants come
					// before their group in the output.
					if(child.Nodes.Count > 0)
					{
						recursion(child, worktype);
					}
					string strtitle = ((TreeNode)child).Text;
					stitle = strtitle.Split('[');
					
					switch (worktype)
					{
							//选择的Tag
						case 0:
							// Checked-only cases drop group nodes by their Tag 子用户 too, so a
							// ticked group adds only its ticked vehicles.
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//所有的Tag
						case 1:
							if(!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//选择的Tag>NO
						case 2:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString());
								}
							}
							break;
							//所有的Tag[999(2004-11-10 4.18.3)]
						case 3:
							if(!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if (sb.ToString().Equals(""))
								{
									// Tag and name are joined with no separator. A node with Tag
									// "12" and Text "A100[x]" gives "12A100".
									sb.Append(((TreeNode)child).Tag.ToString()+stitle[0]);
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString()+stitle[0]);
								}
							}
							break;
							//所有的ID
						case 4:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							}
							break;
							//所有选择的>No名
						case 5:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0]);
								}
								else
								{
									sb.Append("," + stitle[0]);
								}
							break;
							//只选择了No
						case 6:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								// The parent's text before '[' is paired with the child's. C1[..]
								// under G[..] gives "C1|G". A child of the root pairs with the
								// root's own text.
								TreeNode ptn1=new TreeNode();
								ptn1=((TreeNode)child).Parent;
								string stitle1= ptn1.Text;
								string[] stitle2=stitle1.Split('[');
							
								if(sb.ToString().Equals(""))
								{
									sb.Append(stitle[0] + "|" + stitle2[0]);
								}
								else
								{
									sb.Append("," + stitle[0] + "|" + stitle2[0]);
								}
							}
							break;
							//所有Text
						case 7:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Text);
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Text);
								}
							}
							break;
							//选择的Text
						case 8:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Text);
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Text);
								}
							}
							break;
							//数据库中Tag|Text
						case 9:
							if (!((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString() + "|" + ((TreeNode)child).Text.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString() + "|" + ((TreeNode)child).Text.ToString());
								}
							}
							break;
							//选择的Tag|Text
						case 10:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append(((TreeNode)child).Tag.ToString() + "|" + ((TreeNode)child).Text.ToString());
								}
								else
								{
									sb.Append("," + ((TreeNode)child).Tag.ToString() + "|" + ((TreeNode)child).Text.ToString());
								}
							}
							break;
							//所有选择的>No名 单引号 1个车
						case 99:
							if (((TreeNode)child).Checked && !((TreeNode)child).Tag.ToString().Equals("子用户"))
							{
								if(sb.ToString().Equals(""))
								{
									sb.Append("'"+stitle[0]);
								}
								else
								{
									sb.Append("','"+stitle[0]);
								}
							}
							break;
							//所有的ID 单引号 1个车
						case 100:
							// Unlike the other cases, case 100 has no Tag test, so group nodes are
							// listed too, and Tag may be null here without throwing.
							if(sb.ToString().Equals(""))
							{
								sb.Append("'"+stitle[0]);
							}
							else
							{
								sb.Append("','"+stitle[0]);
							}
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Ends the walk at this level only. A caller level continues with its next
				// sibling, so the result may miss nodes in the middle.
				Console.WriteLine("GetCarList.recursion:"+e.Message);
			}
		}
	}
}
