/*
 * Builds an XML document with root ReportedData and one Patent element per PatentsExportList item,
 * then saves it to a fixed path. Each Patent takes scalar fields from the item's Patents model. It
 * also takes repeated groups made by splitting comma separated model strings, and repeated groups
 * from the item's law, attachment, implement and decrypt lists; many elements are written empty.
 * Every element goes through CreateNode, which creates it, sets its text, appends it to a parent
 * and returns it for nesting, so element order follows call order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using PatentReport.Model;

namespace PatentReport.Utility
{
    public class XmlHelper
    {
        /// <summary>
        /// 创建XML文件
        /// </summary>
        /// <param name="list">导出数据</param>
        public void Create(List<PatentsExportList> list)
        {
            //创建一个XmlDocument对象
            XmlDocument xmlDoc = new XmlDocument();
            //创建<?xml version="1.0" encoding="utf-8" ?>头
            XmlNode dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            //添加到xmlDocument对象
            xmlDoc.AppendChild(dec);

            //创建<ReportedData>节点
            XmlNode rootNode = xmlDoc.CreateElement("ReportedData");
            // An XmlDocument accepts only one document element, so every Patent is placed under
            // this root rather than under the document.
            xmlDoc.AppendChild(rootNode);


            foreach (var exportItem in list)
            {
                // Every string field split below must be non-null: Split on null throws, the
                // exception propagates, and no file is saved.
                Patents model = exportItem.PatentsList;
                //添加<Patent>数据,CreateNode创建一个节点，用来创建node节点 
                XmlNode patent = xmlDoc.CreateNode(XmlNodeType.Element, "Patent", null);
                // Non-string members are written through ToString, so their text is whatever that
                // type's ToString returns.
                CreateNode(xmlDoc, patent, "pguid", model.PGUID.ToString());
                CreateNode(xmlDoc, patent, "patentname", model.PATENTNAME);
                CreateNode(xmlDoc, patent, "applytype", model.APPLYTYPE.ToString());
                CreateNode(xmlDoc, patent, "patenttype", model.PATENTTYPE.ToString());
                CreateNode(xmlDoc, patent, "patentno", model.PATENTNO);
                CreateNode(xmlDoc, patent, "statename", model.STATENAME.ToString());
                CreateNode(xmlDoc, patent, "applydate", model.APPLYDATE.ToString());
                CreateNode(xmlDoc, patent, "accreditdate", model.ACCREDITDATE.ToString());
                CreateNode(xmlDoc, patent, "enddate", model.ENDDATE.ToString());

                //申请人
                int seqnum = 1;
                // Each comma separated part becomes one applicantdata element numbered from 1.
                // "A,B" gives two elements with seq 1 and 2, while an empty string still gives one
                // element with an empty name, because Split returns a single empty part. Province,
                // city and address are always empty.
                foreach (var item in model.APPLICANT.Split(','))
                {
                    var applicantdata = CreateNode(xmlDoc, patent, "applicantdata", "");
                    CreateNode(xmlDoc, applicantdata, "name", item);
                    CreateNode(xmlDoc, applicantdata, "seq", seqnum.ToString());
                    CreateNode(xmlDoc, applicantdata, "province", "");
                    CreateNode(xmlDoc, applicantdata, "city", "");
                    CreateNode(xmlDoc, applicantdata, "address", "");
                    seqnum++;
                }

                //发明人
                seqnum = 1;
                foreach (var item in model.INVENTOR.Split(','))
                {
                    var originatordata = CreateNode(xmlDoc, patent, "originatordata", "");
                    CreateNode(xmlDoc, originatordata, "name", item);
                    CreateNode(xmlDoc, originatordata, "seq", seqnum.ToString());
                    CreateNode(xmlDoc, originatordata, "province", "");
                    CreateNode(xmlDoc, originatordata, "city", "");
                    CreateNode(xmlDoc, originatordata, "address", "");
                    seqnum++;
                }

                //项目来源
                seqnum = 1;
                // Background parts go into a number child rather than a name child. The three
                // background elements written after the loop are always empty.
                foreach (var item in model.PROJECTBACKGROUND.Split(','))
                {
                    var programmesource = CreateNode(xmlDoc, patent, "background", "");
                    CreateNode(xmlDoc, programmesource, "number",item);
                    CreateNode(xmlDoc, programmesource, "seq", seqnum.ToString());
                    seqnum++;
                }
                CreateNode(xmlDoc, patent, "backgrounddepartment", "");
                CreateNode(xmlDoc, patent, "backgroundname", "");
                CreateNode(xmlDoc, patent, "backgroundnumber", "");


                // 应用技术
                seqnum = 1;
                // Technology and product parts use the same number-and-seq shape as background,
                // one element per comma separated part.
                foreach (var item in model.APPTECHNOLOGY.Split(','))
                {
                    var tech = CreateNode(xmlDoc, patent, "science", "");
                    CreateNode(xmlDoc, tech, "number", item);
                    CreateNode(xmlDoc, tech, "seq", seqnum.ToString());
                    seqnum++;
                }

                //技术领域
                seqnum = 1;
                foreach (var item in model.APPPRODUCT.Split(','))
                {
                    var products = CreateNode(xmlDoc, patent, "product", "");
                    CreateNode(xmlDoc, products, "number", item);
                    CreateNode(xmlDoc, products, "seq", seqnum.ToString());
                    seqnum++;
                }

                //主要技术指标
                CreateNode(xmlDoc, patent, "model", "");
                CreateNode(xmlDoc, patent, "subsystem", "");
                CreateNode(xmlDoc, patent, "material", "");

                //法律状态
                foreach (Laws item in exportItem.LawsList)
                {
                    var legalstatusdata = CreateNode(xmlDoc, patent, "legalstatusdata", "");
                    CreateNode(xmlDoc, legalstatusdata, "legalstatus", item.LAWSTATUS.ToString());
                    CreateNode(xmlDoc, legalstatusdata, "legaldate", item.CHANGEDATE.ToString());
                    CreateNode(xmlDoc, legalstatusdata, "caption", item.DESCRIPTION);
                }

                //大类号、小类号
                CreateNode(xmlDoc, patent, "mainclassifycode", "");
                CreateNode(xmlDoc, patent, "childclassifycode", "");


                //共同申请人
                seqnum = 1;
                // Co-applicants are written as further applicantdata elements with seq restarting
                // at 1, placed after the law and classification elements. A reader can tell them
                // apart from the applicants above only by position.
                foreach (var item in model.COAPPLICANT.Split(','))
                {
                    var applicantdata = CreateNode(xmlDoc, patent, "applicantdata", "");
                    CreateNode(xmlDoc, applicantdata, "name", item);
                    CreateNode(xmlDoc, applicantdata, "seq", seqnum.ToString());
                    CreateNode(xmlDoc, applicantdata, "province", "");
                    CreateNode(xmlDoc, applicantdata, "city", "");
                    CreateNode(xmlDoc, applicantdata, "address", "");
                    seqnum++;
                }
                //优先权
                foreach (var item in model.PRIORITY.Split(','))
                {
                    var prioritydata = CreateNode(xmlDoc, patent, "prioritydata", "");
                    CreateNode(xmlDoc, prioritydata, "number", "");
                    CreateNode(xmlDoc, prioritydata, "date", "");
                    CreateNode(xmlDoc, prioritydata, "kindcode", "");
                }


                CreateNode(xmlDoc, patent, "agency", "");

                // This works like priority: one empty publicdata per comma separated part of
                // BULLETINNO.
                foreach (var item in model.BULLETINNO.Split(','))
                {
                    var publicdata = CreateNode(xmlDoc, patent, "publicdata", "");
                    CreateNode(xmlDoc, publicdata, "number", "");
                    CreateNode(xmlDoc, publicdata, "date", "");
                    CreateNode(xmlDoc, publicdata, "kindcode", "");
                }


                //全文说明书、全文附图
                CreateNode(xmlDoc, patent, "caption", "");

                //附件
                seqnum = 1;
                // Attachments are numbered in list order, and their type and path are copied as
                // stored.
                foreach (var item in exportItem.AttachmentsList)
                {
                    var attachment = CreateNode(xmlDoc, patent, "attachment", "");
                    CreateNode(xmlDoc, attachment, "type", item.ATTACHMENTTYPE);
                    CreateNode(xmlDoc, attachment, "path", item.FILEPATH);
                    CreateNode(xmlDoc, attachment, "seq", seqnum.ToString());
                    seqnum++;
                }



                //实施情况
                seqnum = 1;
                // implementdate is always empty. Fees and types go through ToString, and the
                // remaining values are copied from the item's strings.
                foreach (var item in exportItem.ImplementsList)
                {
                    var implementdata = CreateNode(xmlDoc, patent, "implementdata", "");
                    CreateNode(xmlDoc, implementdata, "implementtype", item.IMPLEMENTTYPE.ToString());
                    CreateNode(xmlDoc, implementdata, "implementdate", "");
                    CreateNode(xmlDoc, implementdata, "unimplementedreason", item.UNIMPLEMENTEDREASON);
                    CreateNode(xmlDoc, implementdata, "implementsituation", item.PRODUCTIONVALUE);
                    CreateNode(xmlDoc, implementdata, "licences", item.LICENSEE);
                    CreateNode(xmlDoc, implementdata, "licencesfee", item.LICENSEFEE.ToString());
                    CreateNode(xmlDoc, implementdata, "licencestype", item.LICENSEETYPE.ToString());
                    CreateNode(xmlDoc, implementdata, "transfer", item.TRANSFEREE);
                    CreateNode(xmlDoc, implementdata, "transferfee", item.TRANSFERFEE.ToString());
                    CreateNode(xmlDoc, implementdata, "transfertype", item.TRANSFERTYPE.ToString());
                    CreateNode(xmlDoc, implementdata, "remark", item.REMARKS);
                    CreateNode(xmlDoc, implementdata, "seq", seqnum.ToString());
                    seqnum++;
                }


                //专利解密
                foreach (var item in exportItem.DecryptsList)
                {
                    // One decrypt element is written per entry, without seq; CURRENTLEVEL is
                    // written through ToString as isdecrypt.
                    var decrypt = CreateNode(xmlDoc, patent, "decrypt", "");
                    CreateNode(xmlDoc, decrypt, "isdecrypt", item.CURRENTLEVEL.ToString());
                    CreateNode(xmlDoc, decrypt, "date", item.CHANGEDATE.ToString());
                    CreateNode(xmlDoc, decrypt, "caption", item.DESCRIPTION);
                    CreateNode(xmlDoc, decrypt, "number", item.FILENO);
                    CreateNode(xmlDoc, decrypt, "unitname", item.UNITNAME);
                    CreateNode(xmlDoc, decrypt, "unitcode", item.UNITCODE);
                }


                // This adds a second kind of science element with no children, placed after the
                // filled science elements from the technology loop.
                CreateNode(xmlDoc, patent, "group", "");
                CreateNode(xmlDoc, patent, "industry", "");
                CreateNode(xmlDoc, patent, "science", "");

                // The Patent is attached only after all its children are built, so an exception
                // partway through adds nothing for it.
                rootNode.AppendChild(patent);
            }

            try
            {
                // XmlDocument.Save writes with the encoding named in the declaration (utf-8). The
                // target directory must already exist. A failed save is passed on to the caller.
                xmlDoc.Save("E:\\KG\\报送导出规范\\data5.xml");
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so this catch behaves as if
                // it were absent.
                throw;
            }
        }


        /// <summary>
        /// Returns the new node so callers can nest children under it. InnerText escapes markup, so
        /// a value such as a&lt;b is saved as a&amp;lt;b.
        /// </summary>
        private XmlNode CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // A null namespace URI creates the element in no namespace, matching the root created
            // with CreateElement.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
            return node;
        }
    }
}
