using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class C_XMLReader : MonoBehaviour
{
	public List<int> timing = new List<int>();
	public List<int> note = new List<int>();
	public List<string> failes = new List<string>();
	
	void Start()
	{
		
	}
	
	/// <summary>
	/// Element nodes with a Note attribute feed note; every text node feeds timing, so the two
	/// lists may differ in length.
	/// </summary>
	public static void f_ReadXml(List<int> timing ,List<int> note ,XmlTextReader reader){
		
		while (reader.Read()){
			
			switch (reader.NodeType){
				
			case XmlNodeType.Element: // The node is an element.
				print("<" + reader.Name);
				
				
				if (reader.GetAttribute("Note") != null){
					note.Add(int.Parse(reader.GetAttribute("Note")));
				}
				break;
				
			case XmlNodeType.Text: //Display the text in each element.
				// int.Parse throws on any non-numeric text, including whitespace-only content.
				timing.Add(int.Parse(reader.Value));
				
				break;
			}
		}
	}
						
	// Update is called once per frame
	void Update()
	{
		
	}
}
